/*
 * Moves a water object that patrols sideways between x -3.5 and 5.5, going right at speed 3 and
 * left at speed 1 from a random start direction. Vertically it eases toward 3 units below the
 * player once play starts. It snaps to 8 below the player if it falls more than 11 behind. It
 * stops moving when the player dies.
 */
using UnityEngine;

public class WarterControl : MonoBehaviour {
	public float speed;
	private bool toRight;
	public GameObject player;

	void Start () {
		// The integer Range excludes its maximum, so k is 1 or 2.
		int k = Random.Range (1, 3);

		if (k == 1) {
			toRight = true;
		}
		
		if (k == 2) {
			toRight = false;
		}
	}

	void FixedUpdate () {
		if (PlayerControl.check_die)
			return;
		
		if (this.transform.position.y < player.transform.position.y - 11) {
			Debug.Log("change posion");
			this.transform.position = new Vector2(transform.position.x, player.transform.position.y - 8);
		}

		if (PlayerControl._start) {
			transform.position = Vector3.MoveTowards(transform.position, new Vector3 (transform.position.x,player.transform.position.y - 3, 0), Time.deltaTime * 0.2f);
		}

		if (toRight) {
			transform.Translate (Vector3.right * Time.deltaTime * 3);
		}
		else {
			transform.Translate (Vector3.left * Time.deltaTime * 1);
		}

		if (transform.position.x > 5.5f) {
			toRight = false;
		}
		if (transform.position.x < -3.5f) {
			toRight = true;
		}

	}

}
