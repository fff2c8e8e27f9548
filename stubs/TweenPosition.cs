// Stand-in for NGUI's TweenPosition: PlayForward moves its transform from `from` to `to` over
// `duration` seconds, PlayReverse moves it back.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;
    public float duration = 1f;
    public float factor;
    int direction;

    public void PlayForward() => direction = 1;
    public void PlayReverse() => direction = -1;

    void Update()
    {
        if (direction == 0)
            return;
        factor = System.Math.Clamp(factor + direction * Time.deltaTime / duration, 0f, 1f);
        transform.localPosition = from * (1 - factor) + to * factor;
    }
}
