using UnityEngine;

public class CollisionDetection : MonoBehaviour
{

    public bool Groundedvar = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision col)
    {
        Groundedvar = true;
    }

    void OnCollisionStay(Collision col)
    {
        Groundedvar = true;
    }

    /// <summary>
    /// Any one contact ending clears the flag; a later OnCollisionStay sets it again.
    /// </summary>
    void OnCollisionExit(Collision col)
    {
        Groundedvar = false;
    }
}
