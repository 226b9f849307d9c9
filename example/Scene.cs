// Unity's part: builds the game's scene and plays its frames from typed lines.
using TMPro;
using UnityEngine;

public class Scene
{
    public GameObject Bird = new(), Spawner = new(), Screen = new();
    public TextMeshProUGUI Score = new GameObject().AddComponent<TextMeshProUGUI>();

    public Scene()
    {
        // Object.Objects and Time.timeScale are static, so a new Scene first clears objects left
        // by an earlier one and undoes a timeScale that a game over set to 0.
        Object.Objects.Clear();
        Time.timeScale = 1f;
        var pipe = new GameObject();
        // The pipe template is never added to Object.Objects, so it gets no frames itself; it is
        // only stored in PipeController's pipe field.
        pipe.AddComponent<PipeMove>().Set("Speed", 3f);
        Spawner.AddComponent<PipeController>().Set("pipe", pipe).Set("TimeLoop", 2f);
        Bird.AddComponent<Rigidbody2D>();
        Bird.AddComponent<FlappyBirdMove>().Set("highSpeed", 5f);
        Bird.AddComponent<Mark>().Set("MyText", Score);
        Bird.AddComponent<GameOver>().Set("PipeObject", Spawner).Set("GameOverScreen", Screen);
        Screen.AddComponent<PlayAgain>().Set("FlappyBird", Bird).Set("Pipe", Spawner).Set("GameOverScreen", Screen);
        // Screen is listed but inactive, so Frame and SendMessage reach it only once something
        // activates it.
        Screen.SetActive(false);
        Object.Objects.AddRange(new[] { Bird, Spawner, Screen, Score.gameObject });
    }

    // The bird touches a trigger or a body tagged tag.
    public void Touch(string tag, bool trigger)
    {
        var other = new GameObject { tag = tag };
        // A trigger passes a Collider2D on the other object and a collision passes a Collision2D
        // holding it, which are the argument types those messages carry in Unity.
        Bird.SendMessage(trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? other.AddComponent<Collider2D>() : new Collision2D { gameObject = other });
    }

    public static void Main()
    {
        var scene = new Scene();
        for (string line; (line = System.Console.ReadLine()) != null;)
        {
            // A number runs that many frames, and any other line acts once and then runs one
            // frame, so a key added here is seen by exactly that frame before Frame clears
            // Input.Down.
            if (!int.TryParse(line, out int frames))
            {
                frames = 1;
                if (System.Enum.TryParse(line, out KeyCode key)) Input.Down.Add(key);
                else if (line.Split(' ') is [var verb and ("hit" or "enter"), var tag]) scene.Touch(tag, verb == "enter");
                else if (line == "again") scene.Screen.SendMessage("Again");
            }
            while (frames-- > 0) Object.Frame();
            System.Console.WriteLine($"bird y {scene.Bird.transform.position.y:0.00}, score {scene.Score.text}, pipes {Object.FindObjectsOfType<PipeMove>().Length}, game over {scene.Screen.active.ToString().ToLower()}");
        }
    }
}
