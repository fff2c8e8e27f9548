/*
 * Holds references to the on-screen control buttons; AssignControls rebinds only Accelerate,
 * taking it from the currently assigned bike object's children.
 */
using UnityEngine;
using UnityEngine.UI;


public class ControllerScript : MonoBehaviour
{
    public GameObject currentBikeObject;

    public Canvas mCanvas;

    public Button Left;
    public GameObject LeftWIthTransform;
    public Button Right;
    public Button Accelerate;
    public Button Brake;
    public Button Jump;

    public Button One;
    public Button Two;
    public Button Three;
    public Button Four;
    public Button Five;
    public Button Six;

    public Button Restart;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void AssignControls()
    {
        // GetChild(5) is the sixth child; if that child has no Button, GetComponent returns null
        // and Accelerate is left unset.
        Accelerate = currentBikeObject.transform.GetChild(5).gameObject.GetComponent<Button>();



    }
}
