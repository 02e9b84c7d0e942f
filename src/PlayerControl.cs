using UnityEngine;

/// <summary>
/// The player's shared state that the scene's scripts read. The player's own movement, input and death
/// are not in this project: whatever plays the player sets these fields.
/// </summary>
public class PlayerControl : MonoBehaviour {
	/// <summary>
	/// Index, 0 to 4, of the themed artwork shown.
	/// </summary>
	public static int rdBG;
	public static bool check_die;
	public static bool onGround;
	public static bool _start;
}
