/*
 * Cycles a water sprite through five variants with a fade-out, swap, and fade-in cycle. The cycle
 * is triggered by SubBackground.time at nonzero multiples of ten seconds. It is stepped in
 * FixedUpdate, so fade speed follows the physics step rather than the frame rate. It starts on the
 * sprite chosen by PlayerControl.rdBG but keeps its own index k from 0, so the first swap goes to
 * wave[0].
 */
using UnityEngine;

public class WarterSub : MonoBehaviour {
	private float[] color;
	public Sprite w2;
	public Sprite w3;
	public Sprite w4;
	public Sprite w5;
	public Sprite w6;
	private Sprite[] wave;
	private bool down, up, stop;
	private int k;
	//0 w2, 1 w3, 2 w4, 3 w5, 4 w6


	// Use this for initialization
	void Start () {
		down = true;
		up = false;
		stop = true;
		k = 0;

		wave = new Sprite[]{w2, w3, w4, w5, w6};
		this.GetComponent<SpriteRenderer>().sprite = wave [PlayerControl.rdBG];
	}

	// Update is called once per frame
	void Update () {
	}

	void OnCollisionEnter2D(Collision2D c){
		if (c.gameObject.tag == "player") {

		}
	}

	void FixedUpdate(){
		// k wraps to 0 after reaching 5, keeping wave[k] in range.
		if (k == 5) k = 0;
		Change (wave[k]);
		if (SubBackground.time % 10 == 0 && SubBackground.time != 0) {
			stop = false;
		}	
	}

	void ChangeDown(){
		if (stop)
			return;
		Color c = this.gameObject.GetComponent<SpriteRenderer>().color;
		// Alpha drops 0.01 per physics step until it goes below 0, then the fade-in begins.
		c.a -= 0.01f;
		this.gameObject.GetComponent<SpriteRenderer>().color = c;
		if (c.a < 0) {
			down = false;
			up = true;
		}
	}

	void ChangeUp(Sprite a){
		// Swapping while alpha is near 0 hides the change.
		this.gameObject.GetComponent<SpriteRenderer>().sprite = a;
		Color c = this.gameObject.GetComponent<SpriteRenderer>().color;
		c.a += 0.01f;
		this.gameObject.GetComponent<SpriteRenderer>().color = c;
		if (c.a > 1) {
			down = true;
			up = false;
			stop = true;

			// k advances only after a full fade-in and is not written back to rdBG.
			if (k < 6) {
				k++;
			} else {
				k = 0;
			}
		}
	}

	void Change(Sprite a){
		if (down) {
			ChangeDown ();
		} 
		if (up) {
			ChangeUp (a);
		}
	}


}
