using UnityEngine;

public class EffectPlayScript : MonoBehaviour {
	public ParticleSystem[] psys;
	// Use this for initialization
	void Start () {
		// The array must already hold at least two slots, or these assignments throw.
		psys[0] = gameObject.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>();
		psys[1] = gameObject.transform.GetChild(1).gameObject.GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
