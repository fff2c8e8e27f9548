/*
 * A mine that, when any trigger enters it, plays its child particle effect and unlocks the bike's
 * rigidbodies. It then kicks both wheels upward, swaps the animated rider for the ragdoll and sets
 * crashed on the scene's Fall component. Finally it disables its own collider and renderer and
 * deactivates itself shortly after. The rider objects come from LevelTwoManager and the bike
 * bodies from the AccordController on InputManager, both read at trigger time.
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{

    public AccordController _instanceCurrent;
    public GameObject oCharac;
    public GameObject rCharc;
    public GameObject InputManager;
    public LevelTwoManager lvlInstance;

    public ParticleSystem explode;

    public Fall _fallScript;
    // Use this for initialization
    void Awake()
    {




    }

    void Start()
    {
        explode = gameObject.transform.GetChild(0).GetComponent<ParticleSystem>();
    }

    // Update is called once per frame
    void Update()
    {
        // Found lazily and kept, because AddExplosionFunctionCharacter writes crashed on it.
        if (_fallScript == null)
        {

            _fallScript = FindObjectOfType<Fall>();
        }
    }

     void OnTriggerEnter()
    {
        explode.Play();

        _instanceCurrent = InputManager.GetComponent<AccordController>();






        oCharac = lvlInstance.bikerObjectAnim;
        rCharc = lvlInstance.currentbikerObject;


        // All constraints are cleared first so the impulses below can move the bodies on every
        // axis.
        _instanceCurrent.body.constraints = RigidbodyConstraints.None;
        _instanceCurrent.rearWheel.constraints = RigidbodyConstraints.None;
        _instanceCurrent.frontWheel.constraints = RigidbodyConstraints.None;

        _instanceCurrent.rearFork.constraints = RigidbodyConstraints.None;
        _instanceCurrent.frontFork.constraints = RigidbodyConstraints.None;

        // The impulse is scaled by deltaTime: at 0.02 s the rear wheel gets (0, 76, 24) and the
        // front (0, 109.2, 24), so the kick varies with frame time.
        _instanceCurrent.rearWheel.AddForce(new Vector3(0, 3800, 1200) * Time.deltaTime, ForceMode.Impulse);
        _instanceCurrent.frontWheel.AddForce(new Vector3(0, 5460, 1200) * Time.deltaTime, ForceMode.Impulse);

       // After the kick, X is locked again so the wheels stay in the YZ plane; their rotation is
       // frozen after that, as setting constraints clears it.
       _instanceCurrent.rearWheel.constraints = RigidbodyConstraints.FreezePositionX;
        _instanceCurrent.frontWheel.constraints = RigidbodyConstraints.FreezePositionX;
        _instanceCurrent.rearWheel.freezeRotation = true;
        _instanceCurrent.frontWheel.freezeRotation = true;
        AddExplosionFunctionCharacter();



    }

    public void AddExplosionFunctionCharacter()
    {
        oCharac.SetActive(false);
        rCharc.SetActive(true);

        // Unparenting lets the ragdoll move independently of the bike.
        rCharc.transform.parent = null;

        rCharc.transform.GetChild(1).gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(0, 15, 0), ForceMode.Impulse);
        // Setting crashed also makes every BrakPlankScript restore its plank.
        _fallScript.crashed = true;

        
        gameObject.GetComponent<BoxCollider>().enabled = false;
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        // Deactivating the object also stops its child particle system, so the delay lets the
        // explosion play for 0.62 seconds first.
        Invoke("DisableMineObject", 0.62f);
    }  
    public void DisableMineObject()
    {
        gameObject.SetActive(false);

    }
}
