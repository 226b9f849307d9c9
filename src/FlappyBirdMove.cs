using UnityEngine;

/// <summary>
/// Flaps by setting vertical velocity directly, so each input gives the same rise regardless of
/// current fall speed; gravity then pulls the bird back down.
/// </summary>
public class FlappyBirdMove : MonoBehaviour
{
    [Header("High")]
    [SerializeField]
    float highSpeed;

    Rigidbody2D rigid;

    private void Awake()
    {
        rigid = GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow))
        {
            BirdMove();
        }
    }

    //새가 위 방향으로 움직임. 누르면 위로 올라가고 내버려두면 아래로 내려감(중력으로 떨어짐)
    void BirdMove()
    {
        // Horizontal velocity is always zero; only the pipes move sideways.
        rigid.velocity = new Vector2(0, highSpeed);
    }
}
