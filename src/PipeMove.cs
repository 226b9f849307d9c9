using UnityEngine;

public class PipeMove : MonoBehaviour
{
    float Pos = -12f;
    [SerializeField]
    float Speed;

    //파이프(Pipe, MarkCollider) 왼쪽으로 이동, 화면 밖으로 나가면 파괴
    private void Update()
    {
        transform.Translate(-Speed * Time.deltaTime, 0f, 0f);
        // Pipes past x -12 are off-screen left and destroyed, so spawned pipes never accumulate.
        if(transform.position.x <= Pos)
        {
            Destroy(gameObject);
        }
    }
    //각 Pipe 오브젝트 활성화하는 함수
    public void setActive(bool _active)
    {
        this.gameObject.SetActive(_active);
    }
}
