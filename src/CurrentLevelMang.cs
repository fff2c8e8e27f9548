using UnityEngine;

public class CurrentLevelMang : MonoBehaviour
{
    public int Stars = 0;
    /// <summary>
    /// Starts as null rather than an empty string, so readers must check for null.
    /// </summary>
    public string BestTimer = null;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
