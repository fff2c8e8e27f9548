/*
 * Drives three animator booleans from the left and right input flags on an AccordController each
 * frame: varOne follows right, varTwo follows left, and varThree is true only when neither is
 * pressed.
 */
using UnityEngine;

public class CharacterController : MonoBehaviour
{
    public AccordController _controllerInstance;
    public Animator animatorComp;


    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        if (_controllerInstance.right == true)
        {


            animatorComp.SetBool("varOne", true);
        }
        else
        {


            animatorComp.SetBool("varOne", false);
        }


        if (_controllerInstance.left == true)
        {


            animatorComp.SetBool("varTwo", true);
        }
        else
        {


            animatorComp.SetBool("varTwo", false);
        }


        // With both flags true, varOne and varTwo are both true and varThree is false.
        if (_controllerInstance.right == false && _controllerInstance.left == false)
        {


            animatorComp.SetBool("varThree", true);
        }
        else
        {


            animatorComp.SetBool("varThree", false);
        }


    }
}
