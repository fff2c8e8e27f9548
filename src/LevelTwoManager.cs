using UnityEngine;

/// <summary>
/// Sits on the bike: counts the checkpoints passed and holds the rider and its ragdoll.
/// </summary>
public class LevelTwoManager : MonoBehaviour
{
    public int currentCheckpointindex = 0;
    public GameObject bikerObjectAnim;
    public GameObject currentbikerObject;

    void OnTriggerEnter(Collider other)
    {
        // Fall ignores triggers tagged Checkpoint; they are counted here.
        if (other.gameObject.tag == "Checkpoint")
        {
            currentCheckpointindex++;
        }
    }
}
