/*
 * Scrolls a background sprite and cross-fades it through five variants. The sprite jumps up 20.48
 * units once it falls 10.24 below the camera, and it drifts upward while the player is airborne.
 * When the whole-second game time is a nonzero multiple of ten, it fades out, swaps to the next
 * sprite, and fades back in. It starts on the sprite at PlayerControl.rdBG and writes the index
 * reached back there after each swap. Update drives the fade, while FixedUpdate moves the sprite
 * and pauses when PlayerControl.check_die is set.
 */
using UnityEngine;


public class SubBackground : MonoBehaviour {
	public GameObject camera;
	public string type;
	public Sprite duoi_2;
	public Sprite duoi_3;
	public Sprite duoi_4;
	public Sprite duoi_5;
	public Sprite duoi_6;

	public Sprite tren_2;
	public Sprite tren_3;
	public Sprite tren_4;
	public Sprite tren_5;
	public Sprite tren_6;

	/// <summary>
	/// bg holds the "duoi" sprites and bg1 the "tren" sprites, both indexed 0 to 4.
	/// </summary>
	private Sprite[] bg, bg1;
	public string typeBg;
	/// <summary>
	/// down fades out, up fades in, and stop holds the fade-out until the ten-second trigger.
	/// </summary>
	private bool down, up, stop;
	private int k;
	/// <summary>
	/// Static so WarterSub can read the same fade trigger.
	/// </summary>
	public static int time;
	void Start () {
		down = true;
		up = false;
		stop = true;
		time = 0;
		k = 0;

		bg = new Sprite[]{duoi_2, duoi_3, duoi_4, duoi_5, duoi_6};
		bg1 = new Sprite[]{tren_2, tren_3, tren_4, tren_5, tren_6};

		// rdBG must be 0 to 4 here to index the five-entry arrays.
		if (typeBg == "duoi") {
			this.GetComponent<SpriteRenderer>().sprite = bg[PlayerControl.rdBG];
		}

		if (typeBg == "tren") {
			this.GetComponent<SpriteRenderer>().sprite = bg1[PlayerControl.rdBG];
		}
	}
	
	void FixedUpdate () {
		if (PlayerControl.check_die)
			return;
		// With two tiles of 10.24 stacked, moving one up 20.48 puts it above the other; e.g. y 0
		// with the camera at 10.5 jumps to 20.48.
		if (this.transform.position.y < camera.transform.position.y - 10.24f) {
			this.transform.position = new Vector2(transform.position.x, transform.position.y +20.48f);
		}
		if (type == "b" && !PlayerControl.onGround) {
			transform.Translate (Vector3.up * Time.deltaTime * 1);
		}
		if (type == "a" && !PlayerControl.onGround) {
			transform.Translate (Vector3.up * Time.deltaTime * 2);
		}
	}

	void Update () {
		time = (int)Time.time;
		// k reaches 5 after the last sprite, so it wraps to 0 before indexing.
		if (k == 5) k = 0;
		if (typeBg == "tren")
		Change (bg1[k]);
		if (typeBg == "duoi")
		Change (bg[k]);

		// stop stays false until ChangeUp completes the fade-in.
		if (time % 10 == 0 && time != 0) {
			stop = false;
		}
	}

	void ChangeDown(){
		if (stop)
			return;
		Color c = this.gameObject.GetComponent<SpriteRenderer>().color;
		// Alpha drops 0.01 per frame, so fading from 1 takes about 100 frames; Color does not
		// clamp, so it ends just below 0.
		c.a -= 0.01f;
		this.gameObject.GetComponent<SpriteRenderer>().color = c;
		if (c.a < 0) {
			down = false;
			up = true;
		}
	}

	void ChangeUp(Sprite a){
		// The new sprite is set while alpha is near 0, hiding the swap.
		this.gameObject.GetComponent<SpriteRenderer>().sprite = a;
		Color c = this.gameObject.GetComponent<SpriteRenderer>().color;
		c.a += 0.01f;
		this.gameObject.GetComponent<SpriteRenderer>().color = c;
		if (c.a > 1) {
			down = true;
			up = false;
			stop = true;

			if (k < 6) {
				k++;
				// rdBG becomes the index of the sprite just faded in; e.g. after bg[0], k goes to
				// 1 and rdBG to 0.
				PlayerControl.rdBG = k-1;
			} else {
				k = 0;
			}
		}
	}

	void Change(Sprite a){
		if (down) {
			ChangeDown ();
		} 
		// Checking up after down lets the fade-in start in the same frame the fade-out ends.
		if (up) {
			ChangeUp (a);
		}
	}
}
