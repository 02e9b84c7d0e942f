// A console host that plays Unity's part for the scripts. It builds the scene in code and sends Start
// to every object, then runs one command a line from standard input and prints the state after each.
using System;
using System.Globalization;
using UnityEngine;

Scene scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null) {
	scene.Run(line);
	Console.WriteLine(scene.State());
}

/// <summary>
/// The scene as the editor would lay it out, with the frames that Unity runs and the moves that the
/// player's own controller would make.
/// </summary>
public class Scene {
	public GameObject camera = new GameObject(), player = new GameObject();
	public GameObject duoi, tren, water, sound;
	private GameObject[] all;

	public Scene() {
		duoi = Layer("duoi", 0);
		tren = Layer("tren", 10.24f);
		water = Drawn(0, -5);
		water.AddComponent<WarterControl>().player = player;
		Blank(water.AddComponent<WarterSub>());
		sound = Drawn(0, 0);
		Blank(sound.AddComponent<VoiControl>());
		all = new GameObject[]{camera, player, duoi, tren, water, sound};
		foreach (GameObject o in all)
			o.SendMessage("Start");
	}

	// An object at (x, y) with a SpriteRenderer.
	private static GameObject Drawn(float x, float y) {
		GameObject o = new GameObject();
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<SpriteRenderer>();
		return o;
	}

	private GameObject Layer(string typeBg, float y) {
		GameObject layer = Drawn(0, y);
		SubBackground bg = layer.AddComponent<SubBackground>();
		bg.camera = camera;
		bg.type = "a";
		bg.typeBg = typeBg;
		Blank(bg);
		return layer;
	}

	// Blank placeholder art: each Sprite field of a script gets a sprite named after the field.
	private static void Blank(MonoBehaviour script) {
		foreach (var field in script.GetType().GetFields()) {
			if (field.FieldType == typeof(Sprite))
				field.SetValue(script, new Sprite { name = field.Name });
		}
	}

	public void Run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float n = 0;
		bool number = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out n);
		switch (words.Length == 1 || number ? words[0] + (number ? " N" : "") : "") {
		case "wait N":
			for (int i = (int)Math.Round(n * 50); i > 0; i--) {
				Time.deltaTime = 0.02f;
				Time.time += Time.deltaTime;
				foreach (GameObject o in all)
					o.SendMessage("FixedUpdate");
				foreach (GameObject o in all)
					o.SendMessage("Update");
			}
			break;
		case "climb N":
			player.transform.position = camera.transform.position = new Vector3(0, n, 0);
			break;
		case "start":
			PlayerControl._start = true;
			break;
		case "ground":
			PlayerControl.onGround = !PlayerControl.onGround;
			break;
		case "die":
			PlayerControl.check_die = true;
			break;
		case "click":
			sound.SendMessage("OnMouseDown");
			break;
		default:
			Console.WriteLine("commands: wait S (seconds), climb Y, start, ground (on or off), die, click");
			break;
		}
	}

	public string State() {
		return FormattableString.Invariant($"time {Time.time:F2} camera {camera.transform.position.y:F2} | duoi {Look(duoi)} | tren {Look(tren)} | water {water.transform.position.x:F2} {Look(water)} | sound {sound.GetComponent<SpriteRenderer>().sprite.name} paused {AudioListener.pause}");
	}

	// y, sprite name and alpha.
	private static string Look(GameObject o) {
		SpriteRenderer renderer = o.GetComponent<SpriteRenderer>();
		return FormattableString.Invariant($"{o.transform.position.y:F2} {renderer.sprite.name} {renderer.color.a:F2}");
	}
}
