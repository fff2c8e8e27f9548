using UnityEngine;

public class CameraPanner : MonoBehaviour {

	public Animator _camAnim;
	// Use this for initialization
	void Start () {
		_camAnim = gameObject.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

		Invoke ("playCamAnim", 0.88f);
	}

	/// <summary>
	/// Called by name through Invoke, so renaming needs the string changed.
	/// </summary>
	public void playCamAnim () {

		_camAnim.Play ("camAnim");
	}
}
