/*
 * Sound toggle button: each click pauses or resumes all audio through AudioListener.pause and
 * swaps the on/off sprite, with check recording the muted state.
 */
using UnityEngine;

public class VoiControl : MonoBehaviour {
	public Sprite on;
	public Sprite off;
	public static bool check;
	void Start () {
		this.GetComponent<SpriteRenderer> ().sprite = on;
		check = false;
		AudioListener.pause = false;
	}

	void Update () {
	
	}

	void OnMouseDown(){
		if (check) {
			AudioListener.pause = false;
			this.GetComponent<SpriteRenderer> ().sprite = on;
			check = false;
		} else {
			check = true;
			this.GetComponent<SpriteRenderer> ().sprite = off;
			AudioListener.pause = true;
		}
	}
}
