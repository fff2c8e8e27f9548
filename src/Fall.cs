/*
 * Turns a trigger contact into a crash: it sets the crashed flags, swaps the rider for a free
 * ragdoll and clears the constraints on all five bike rigidbodies. FallFunc is public, so it can
 * also be called directly.
 */
using UnityEngine;

public class Fall : MonoBehaviour
{
    public bool crashed = false;
    public GameObject originalCharacter;
    public GameObject ragdollCharacter;

    public Rigidbody bikeBody;
    public Rigidbody rearWheel;
    public Rigidbody frontWheel;
    public Rigidbody rearSuspension;
    public Rigidbody frontSuspension;
    GameObject moto;
    public bool isCon = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        // The tag comparison is exact, so any other tag, including Untagged, counts as a crash.
        if (other.gameObject.tag != "Checkpoint" && other.gameObject.tag != "levelTrigger")
        {

            FallFunc();

        }

    }

    public void FallFunc()
    {
        isCon = false;
        crashed = true;

        originalCharacter.SetActive(false);


        ragdollCharacter.SetActive(true);


        // Without unparenting, the ragdoll would keep following the bike's transform.
        ragdollCharacter.transform.parent = null;
        bikeBody.constraints = RigidbodyConstraints.None;
        rearWheel.constraints = RigidbodyConstraints.None;
        frontWheel.constraints = RigidbodyConstraints.None;
        rearSuspension.constraints = RigidbodyConstraints.None;
        frontSuspension.constraints = RigidbodyConstraints.None;

    }
}
