/*
 * Checks the game through Scene: each test presses keys or fakes touches, steps frames with Play,
 * and asserts bird velocity, pipe count and position, score text and the game-over state. Play
 * returns the PipeMove components of active objects after the frames run.
 */
using UnityEngine;
using Xunit;

// One class, as the stand-in's scene is static.
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts from a new Scene, whose
    /// constructor empties the shared object list and resets timeScale.
    /// </summary>
    Scene scene = new();

    static PipeMove[] Play(int frames)
    {
        while (frames-- > 0) Object.Frame();
        return Object.FindObjectsOfType<PipeMove>();
    }

    [Fact]
    public void EachInputFlaps()
    {
        foreach (var key in new[] { KeyCode.Space, KeyCode.W, KeyCode.UpArrow, KeyCode.Mouse0 })
        {
            Input.Down.Add(key);
            Play(1);
            // Frame applies gravity before Update, so a flap setting velocity to highSpeed leaves
            // exactly 5 after the frame.
            Assert.Equal(5f, scene.Bird.GetComponent<Rigidbody2D>().velocity.y);
        }
    }

    [Fact]
    public void PipesSpawnMoveAndAreDestroyed()
    {
        var pipe = Assert.Single(Play(1));
        Assert.Equal(11f, pipe.transform.position.x);
        Assert.InRange(pipe.transform.position.y, -2.2f, 4.4f);
        Play(1);
        // At Speed 3 one frame should move the pipe 3 × 0.02 = 0.06 left, from 11 to 10.94.
        Assert.Equal(10.94f, pipe.transform.position.x, 4);
        Assert.Single(Play(99));
        // TimeLoop is 2 s, which is 100 frames of 0.02 s, so a second pipe is expected only after
        // that point.
        Assert.Equal(2, Play(2).Length);
        pipe.setActive(false);
        Assert.Single(Play(0));
        pipe.setActive(true);
        Assert.DoesNotContain(pipe, Play(300));
    }

    [Fact]
    public void OnlyMarkTriggersScore()
    {
        Play(1);
        scene.Touch("Mark", true);
        scene.Touch("Cloud", true);
        // The score text is expected to change only during the next frame's Update, so right after
        // the touches it still reads 0.
        Assert.Equal("0", scene.Score.text);
        Play(1);
        Assert.Equal("1", scene.Score.text);
    }

    [Theory]
    [InlineData("Land")]
    [InlineData("Pipe")]
    public void OnlyLandAndPipeEndTheGame(string tag)
    {
        scene.Touch("Cloud", false);
        Assert.False(scene.Screen.active);
        scene.Touch(tag, false);
        Assert.Equal((false, true, 0f), (scene.Spawner.active, scene.Screen.active, Time.timeScale));
    }

    [Fact]
    public void PlayAgainRestoresTheGame()
    {
        Play(1);
        scene.Touch("Mark", true);
        scene.Touch("Land", false);
        scene.Screen.SendMessage("Again");
        Assert.Empty(Play(0));
        Assert.Equal((1f, false, 0f, 0f, true), (Time.timeScale, scene.Screen.active, scene.Bird.transform.position.y,
            scene.Bird.GetComponent<Mark>().ChangeMark, scene.Spawner.active));
    }
}
