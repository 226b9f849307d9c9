// A plain stand-in for TextMeshPro: only the text that src/Mark.cs writes.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.MonoBehaviour { public string text; }
