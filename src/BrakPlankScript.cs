/*
 * A plank that breaks shortly after anything touches it, bursting its child particles and hiding
 * itself, and that returns whenever the shared Fall component reports a crash.
 */
using UnityEngine;

public class BrakPlankScript : MonoBehaviour {
	public ParticleSystem bitsObj;
	public Fall _fallscript;
	// Use this for initialization
	void Start () {
		bitsObj = gameObject.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		if(_fallscript == null){
			_fallscript = FindObjectOfType<Fall>();
		}
		// Reset runs every frame while crashed stays true, so planks broken before a crash come
		// back.
		if (_fallscript.crashed == true) {
			Reset();
		}
	}

	void OnCollisionEnter () {
		// Each collision queues its own break 0.7 seconds later, so repeated contacts queue
		// repeated breaks.
		Invoke("BreakFuc",0.7f);
	}

	public void BreakFuc () {
		bitsObj.Play();
		gameObject.GetComponent<BoxCollider>().enabled = false;
		gameObject.GetComponent<MeshRenderer>().enabled = false;
	}
	public void Reset () {
		gameObject.GetComponent<BoxCollider>().enabled = true;
		gameObject.GetComponent<MeshRenderer>().enabled = true;
	}
}
