using UnityEngine;

public class CheckPointAnimation : MonoBehaviour
{
    public LevelTwoManager _lvInstance;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        // Play is called every frame while the index is 1.
        if (_lvInstance.currentCheckpointindex == 1)
        {

            gameObject.GetComponent<Animation>().Play();
        }

    }
}
