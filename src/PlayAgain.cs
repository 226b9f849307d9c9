using UnityEngine;

public class PlayAgain : MonoBehaviour
{
    [SerializeField]
    GameObject FlappyBird;
    [SerializeField]
    GameObject Pipe;
    [SerializeField]
    GameObject GameOverScreen;
    //재시작 버튼을 누르면 시간을 원래대로 돌려주고 현재 게임 오버 창 비활성화, 새 위치를 y 0으로 하고 점수 초기화, 남은 파이프를 제거한 뒤 다시 시작
    public void Again()
    {
        // Must come first: with timeScale 0 nothing moves after the restart.
        Time.timeScale = 1f;
        GameOverScreen.SetActive(false);
        FlappyBird.transform.position = new Vector2(FlappyBird.transform.position.x, 0);
        FlappyBird.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        FlappyBird.GetComponent<Mark>().ChangeMark = 0;
        // Destroys every leftover pipe instance, including ones frozen mid-screen at game over.
        PipeMove[] pipes = FindObjectsOfType<PipeMove>();
        for (int i = 0; i < pipes.Length; i++)
        {
            Destroy(pipes[i].gameObject);
        }
        // Reactivates the pipe object disabled by GameOver so spawning resumes.
        Pipe.SetActive(true);
    }
}
