/*
 * Slides this UI element vertically at 399 units per second while either flag is set, up towards a
 * y of 81.8 or down towards -100.
 */
using UnityEngine;

public class ButtonPlayScript : MonoBehaviour {

	public bool buttonOneUp = false;
	public bool buttonUpDown = false;
	public RectTransform currentRectTransform;
	// Use this for initialization
	void Start () {
		currentRectTransform = gameObject.GetComponent<RectTransform>();
	}
	
	// Update is called once per frame
	void Update () {
		if (buttonOneUp == true) {
			// The check happens before the move, so the element can pass the limit by one frame's
			// step, about 6.65 units at 60 fps.
			if (currentRectTransform.anchoredPosition.y <= 81.8) {
				gameObject.GetComponent<RectTransform>().Translate(0,399f * Time.deltaTime,0);
			}
		}
		if (buttonUpDown == true) {
			if (currentRectTransform.anchoredPosition.y >= -100) {
				gameObject.GetComponent<RectTransform>().Translate(0,-399f * Time.deltaTime,0);
			}
		}
	}
}
