using UnityEngine;

public class GameOver : MonoBehaviour
{
    [SerializeField]
    GameObject PipeObject;
    [SerializeField]
    GameObject GameOverScreen;

    /// <summary>
    /// Only objects tagged Land or Pipe end the game; other collisions are ignored.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Land" || collision.gameObject.tag == "Pipe")
        {
            gameOver();
        }
    }
    //게임 오버 함수로 파이프 object를 비활성화, 게임 오버 창 활성화 및 시간 멈춰줌
    private void gameOver()
    {
        PipeObject.SetActive(false);
        GameOverScreen.SetActive(true);
        // Freezes physics and deltaTime-based movement until timeScale is restored.
        Time.timeScale = 0f;
    }
}
