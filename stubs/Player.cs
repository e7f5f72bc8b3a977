// Stand-in for the Unity player and the game's scenes: it builds each scene from one short table and
// runs fixed 1/60 s frames, driven by commands typed one a line (README.md lists them).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Player {
	public static string scene;

	// Each screen: its scripts, then its objects, named as the scripts name them. name! is a button
	// (Onbtnclick, adjustToScreen scaling x and y), name~ a cloud (a renderer, adjustToScreen scaling
	// x), name# a text; name=field where the script's field names the object otherwise.
	const string clouds = " cloudes1~ cloudes2~ cloudes3~";
	static readonly Dictionary<string, (Type[] scripts, string objects)> screens = new Dictionary<string, (Type[], string)> {
		{ "Menu", (new[] { typeof(Menu) }, "Aeroplane title playbtn! settingsbtn! moregamesbtn! storebtn!" + clouds) },
		{ "Settings", (new[] { typeof(Settings) }, "promiselogo soundbtn moregamesbtn! homebtn!" + clouds) },
		{ "Store", (new[] { typeof(Store) }, "noadsbtn!=noads unlockplanesbtn!=unlockall unlockall2! moregamesbtn! homebtn!" + clouds) },
		{ "Selectlevel", (new[] { typeof(selectlevel), typeof(selectedBikeData) },
			"arrowleft! arrowright! levelTxt# arrowlefttsel! arrowrighttsel! planeTxt# sharebtn! homebtn!") },
		{ "Loading", (new[] { typeof(Loading) }, "") },
		{ "Levelcomplete", (new[] { typeof(Levelcomplete) }, "scoreboard lvlScoreTxt# totalScoreTxt# nextbtn! moregamesbtn! homebtn!" + clouds) },
		{ "Levelfail", (new[] { typeof(Levelfail) }, "lvlScoreTxt# totalScoreTxt# retrybtn! moregamesbtn! homebtn!" + clouds) },
		{ "Gamewin", (new[] { typeof(Gamewin) }, "lvlScoreTxt# totalScoreTxt# moregamesbtn! homebtn!") },
	};

	public static void Main(string[] args) {
		Boot(args.Length > 1 ? int.Parse(args[1]) : 1280, args.Length > 2 ? int.Parse(args[2]) : 720);
		Command("load " + (args.Length > 0 ? args[0] : "Menu"));
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try {
				Command(line);
			} catch (Exception e) {
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	// The ads manager and the in-app store keep themselves across loads.
	public static void Boot(int width, int height) {
		Screen.width = width;
		Screen.height = height;
		new GameObject("PromiseAdsManager").AddComponent<PromiseAdsManager>();
		new GameObject("IntegerInApps").AddComponent<IntegerInApps>();
	}

	public static void Command(string line) {
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
		case "load":
			Load(w[1]);
			Frame();
			break;
		case "click":
			var o = GameObject.Find(w[1]);
			// Unity sends OnMouseDown only when the mouse is pressed over the object's collider.
			// Here the message goes straight to the object found by name, with no collider or
			// pointer position involved.
			if (o) o.SendMessage("OnMouseDown");
			else Console.WriteLine("no object " + w[1]);
			break;
		case "drag":
			var p = w.Skip(1).Select(float.Parse).ToArray();
			Input.mouse = true;
			for (int i = 0; i <= 10; i++) {
				Input.mousePosition = new Vector3(p[0] + (p[2] - p[0]) * i / 10, p[1] + (p[3] - p[1]) * i / 10, 0);
				Frame();
			}
			Input.mouse = false;
			Input.mouseUp = true;
			Frame();
			Input.mouseUp = false;
			break;
		case "key":
			Input.down = Enum.Parse<KeyCode>(w[1], true);
			Frame();
			Input.up = Input.down;
			Input.down = null;
			Frame();
			Input.up = null;
			break;
		case "wait":
			for (int i = 0; i < Math.Round(float.Parse(w[1]) * 60); i++) Frame();
			break;
		case "show":
			Show();
			break;
		case "prefs":
			foreach (var pref in PlayerPrefs.Saved) Console.WriteLine(pref.Key + "=" + pref.Value);
			break;
		default:
			Console.WriteLine("unknown command " + w[0]);
			break;
		}
	}

	// Start runs before a script's first Update, Invoke after its delay, LoadLevel at the frame's end.
	public static void Frame() {
		// Unity's Time.time follows the real clock. Here it moves only when a frame runs, by one
		// Time.deltaTime each time, so the game's clock advances only as commands run frames.
		Time.time += Time.deltaTime;
		// Scripts added during this frame wait for the next.
		var scripts = GameObject.all.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		foreach (var b in scripts.Where(b => !b.started)) {
			b.started = true;
			b.Call("Start");
		}
		foreach (var b in scripts) {
			if (b) b.Call("Update");
		}
		foreach (var i in MonoBehaviour.invokes.Where(i => i.time <= Time.time).ToList()) {
			MonoBehaviour.invokes.Remove(i);
			if (i.target) i.target.Call(i.method);
		}
		if (Application.loading != null) Load(Application.loading);
	}

	static void Load(string name) {
		Application.loading = null;
		int level;
		bool flight = name.StartsWith("level") && int.TryParse(name.Substring(5), out level);
		if (!flight && !screens.ContainsKey(name)) {
			Console.WriteLine("no scene " + name);
			return;
		}
		foreach (var g in GameObject.all.Where(g => !g.kept).ToList()) UnityEngine.Object.Destroy(g);
		scene = name;
		Console.WriteLine("scene " + name);
		if (flight) {
			Flight();
			return;
		}
		// Laid out in a row: each object one unit right of the one before.
		var named = new Dictionary<string, GameObject>();
		foreach (var spec in screens[name].objects.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			var part = spec.Split('=');
			var g = new GameObject(part[0].TrimEnd('!', '~', '#'));
			g.transform.position = new Vector3(named.Count + 1, 0, 0);
			if (part[0].EndsWith("!")) {
				g.AddComponent<Onbtnclick>();
				g.AddComponent<adjustToScreen>().scalexy = true;
			} else if (part[0].EndsWith("~")) {
				g.AddComponent<Renderer>().material.mainTexture = new Texture2D { name = "blank" };
				g.AddComponent<adjustToScreen>().ShouldScale = true;
			} else if (part[0].EndsWith("#")) {
				g.AddComponent<TextMesh>();
			}
			named[part.Length > 1 ? part[1] : g.name] = g;
		}
		if (name == "Settings") {
			named["soundbtn"].AddComponent<Renderer>();
			var m = named["soundbtn"].AddComponent<mute>();
			m.muteTex = new Texture2D { name = "muteTex" };
			m.unMuteTex = new Texture2D { name = "unMuteTex" };
			named["soundbtn"].AddComponent<mute_sprite>();
		}
		var root = new GameObject(name);
		foreach (var type in screens[name].scripts) {
			var script = root.AddComponent(type);
			foreach (var f in type.GetFields().Where(f => named.ContainsKey(f.Name))) {
				var g = named[f.Name];
				f.SetValue(script, f.FieldType == typeof(TextMesh) ? g.GetComponent<TextMesh>() : (object)g);
			}
		}
	}

	// A level: the plane with its controls, and the chase camera.
	static void Flight() {
		var plane = new GameObject("Player") { tag = "Player" };
		plane.AddComponent<Rigidbody>();
		plane.AddComponent<MobileControls>();
		var cam = new GameObject("cam").transform;
		cam.parent = plane.transform;
		cam.localPosition = new Vector3(0, 2, -10);
		var target = new GameObject("CamTarget").transform;
		target.parent = plane.transform;
		target.localPosition = new Vector3(0, 0, 10);
		new GameObject("Camera").AddComponent<cameranew>();
		foreach (var key in "AccelerationKey UpKey LeftKey RightKey BrakeKey DownKey CamerazoomKey GearRodKey GearBox".Split(' ')) {
			new GameObject(key).AddComponent<GUITexture>();
		}
	}

	static void Show() {
		Console.WriteLine("scene " + scene + ", volume " + AudioListener.volume);
		foreach (var g in GameObject.all) {
			var t = g.transform;
			var line = g.name + ": position " + t.position + " scale " + t.localScale + " rotation " + t.localRotation;
			var text = g.GetComponent<TextMesh>();
			if (text) line += " text \"" + text.text + "\"";
			if (g.renderer) line += " texture " + g.renderer.material.mainTexture?.name + " offset " + g.renderer.material.mainTextureOffset;
			if (g.guiTexture) line += " pixelInset " + g.guiTexture.pixelInset;
			Console.WriteLine(line);
		}
	}
}
