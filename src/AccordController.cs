using UnityEngine;

/// <summary>
/// Reads the lean keys each frame and holds the bike's Rigidbodies for the scripts that free them.
/// </summary>
public class AccordController : MonoBehaviour
{
    public bool left;
    public bool right;

    public Rigidbody body;
    public Rigidbody rearWheel;
    public Rigidbody frontWheel;
    public Rigidbody rearFork;
    public Rigidbody frontFork;

    // Update is called once per frame
    void Update()
    {
        left = Input.GetKey(KeyCode.LeftArrow);
        right = Input.GetKey(KeyCode.RightArrow);
    }
}
