/*
 * Spawns a copy of the pipe object every TimeLoop seconds at x 11, with a random height between
 * -2.2 and 4.4.
 */
using UnityEngine;

public class PipeController : MonoBehaviour
{
    [Header("GameObject")]
    [SerializeField]
    GameObject pipe;

    [Header("Time")]
    [SerializeField]
    float TimeLoop;

    float timer;

    private void Start()
    {
        // Starting the timer at TimeLoop makes the first pipe spawn on the first frame.
        timer = TimeLoop;
    }
    //TimeLoop(생성되는 파이프간의 시간) 마다 파이프를 생성함, y축의 위치는 랜덤
    private void Update()
    {
        if (timer >= TimeLoop)
        {
            timer = 0f;
            Instantiate(pipe, new Vector3(11f, Random.Range(-2.2f, 4.4f), 0f), Quaternion.identity);
        }
        else timer += Time.deltaTime;
    }
}
