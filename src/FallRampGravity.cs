using UnityEngine;

public class FallRampGravity : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collision turns gravity on, and nothing here turns it off.
	/// </summary>
	void OnCollisionEnter () {

		gameObject.GetComponent<Rigidbody>().useGravity = true;
	}
}
