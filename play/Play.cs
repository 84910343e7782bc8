// Does the Unity host's part for the game's scripts: makes each level's objects in code, runs the
// frames, feeds typed input and delivers the collisions.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Play {
	public string level;
	// The level's scripts, in the order they were made.
	List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	GameObject tray;
	GameObject bin;
	GameObject onTray;
	Vector3 restsAt;
	static Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode> {
		{ "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "left", KeyCode.LeftArrow }, { "right", KeyCode.RightArrow }
	};
	
	public static void Main() {
		Play play = new Play();
		play.Load("Title");
		string line;
		while ((line = Console.ReadLine()) != null) {
			Console.WriteLine(play.Command(line.Trim()));
		}
	}
	
	/// <summary>
	/// Clears the old level's objects, makes the new level's and calls Start on each script.
	/// </summary>
	public void Load(string name) {
		level = name;
		Application.levelToLoad = null;
		GameObject.live.Clear();
		scripts.Clear();
		onTray = null;
		if (name == "Title") {
			Make<PoitStart>().sound03 = Clip("sound03");
		}
		if (name == "siwake") {
			Make<Timer>().sound05 = Clip("sound05");
			randam drops = Make<randam>();
			drops.Kan = Prefab("Kan");
			drops.Pet = Prefab("Pet");
			drops.Moeru = Prefab("Moeru");
			drops.Pura = Prefab("Pura");
			ukezara ukezara = Make<ukezara>();
			ukezara.sound01 = Clip("sound01");
			ukezara.sound02 = Clip("sound02");
			tray = ukezara.gameObject;
			bin = Make<Destroy>().gameObject;
			Make<Score>();
			Make<Combo>();
		}
		if (name == "Score") {
			Make<ScoreScene>().sound04 = Clip("sound04");
			Make<Score>();
		}
		foreach (MonoBehaviour script in scripts) {
			script.gameObject.SendMessage("Start");
		}
	}
	
	T Make<T>() where T : MonoBehaviour, new() {
		T script = new GameObject(typeof(T).Name).AddComponent<T>();
		scripts.Add(script);
		return script;
	}
	
	static GameObject Prefab(string kind) {
		GameObject prefab = new GameObject(kind + "1");
		prefab.tag = kind;
		// A prefab is an asset, kept out of the scene.
		GameObject.live.Remove(prefab);
		return prefab;
	}
	
	static AudioClip Clip(string name) {
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}
	
	/// <summary>
	/// The dropped items, oldest first: the oldest rests on the tray, the others pile up over it.
	/// </summary>
	public IEnumerable<GameObject> Items() {
		return GameObject.live.Where(o => o.name.EndsWith("(Clone)"));
	}
	
	/// <summary>
	/// One frame of 1/60 s: Update on each script, then the physics' part, then the level that
	/// LoadLevel asked for.
	/// </summary>
	public void Frame() {
		Time.deltaTime = 1f / 60;
		foreach (MonoBehaviour script in scripts) {
			script.gameObject.SendMessage("Update");
		}
		if (onTray != null && onTray.transform.localPosition != restsAt) {
			bin.SendMessage("OnCollisionEnter", new Collision { gameObject = onTray });
			onTray = null;
		}
		if (!Items().Contains(onTray) && Items().Any()) {
			onTray = Items().First();
			restsAt = onTray.transform.localPosition;
			tray.SendMessage("OnCollisionEnter", new Collision { gameObject = onTray });
		}
		Input.leftButtonDown = false;
		Input.keyDown = KeyCode.None;
		if (Application.levelToLoad != null) {
			Load(Application.levelToLoad);
		}
	}
	
	/// <summary>
	/// Runs one typed command and tells the level, each shown text and the items.
	/// </summary>
	public string Command(string line) {
		double seconds = 1.0 / 60;
		if (line == "click") {
			Input.leftButtonDown = true;
		}
		else if (keys.ContainsKey(line)) {
			Input.keyDown = keys[line];
		}
		else if (!line.StartsWith("wait ") || !double.TryParse(line.Substring(5), out seconds)) {
			return "commands: click, up, down, left, right, wait SECONDS";
		}
		for (int frame = 0; frame < Math.Round(seconds * 60); frame++) {
			Frame();
		}
		List<string> shown = scripts.Where(s => s.guiText.text != null).Select(s => s.GetType().Name + ": " + s.guiText.text).Prepend(level).ToList();
		if (onTray != null) {
			shown.Add("tray: " + onTray.tag + ", pile: " + string.Join(" ", Items().Skip(1).Select(o => o.tag)));
		}
		return string.Join(" | ", shown);
	}
}
