using UnityEngine;

/// <summary>
/// Holds one public integer, check; nothing runs in Start or Update.
/// </summary>
public class buttonGreyed : MonoBehaviour
{
    public int check;
    // Use this for initialization
    void Start()
    {
       

    }

    // Update is called once per frame
    void Update()
    {
     
    
    }
}
