using UnityEngine;

public class ButtonTwoScript : MonoBehaviour {

	public Animator _animComp;
	// Use this for initialization
	void Start () {
		_animComp = GetComponent<Animator> ();
		// Plays the entry transition once, on the script's first frame.
		_animComp.Play ("ButtonTransitionIn");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
