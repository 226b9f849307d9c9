/*
 * Counts entries into triggers tagged "Mark" and shows that count in a text label, redrawn every
 * frame.
 */
using TMPro;
using UnityEngine;

public class Mark : MonoBehaviour
{
    float mark;
    [SerializeField]
    TextMeshProUGUI MyText;
    
    void Start()
    {
        mark = 0;
    }

    private void Update()
    {
        MyText.text = mark.ToString();
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Mark")
        {
            mark++;
        }
    }
    /// <summary>
    /// Setting this resets the score; the label shows it on the next frame.
    /// </summary>
    public float ChangeMark
    {
        get { return mark; }
        set { mark = value; }
    }
}
