// The start: an example host that does the engine's and the scenes' part. It builds a scene's objects
// as the Inspector would, sends Awake and Start, runs frames and hands in the player's input, one
// command a line on standard input (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host
{
	/// <summary>The scene's controller: the behaviour that press, set and show speak to.</summary>
	public static MonoBehaviour controller;
	/// <summary>
	/// Set by a click command and turned into a Mouse0 key press in the next frame only; Frames
	/// clears it, so one click counts once even over many frames.
	/// </summary>
	static bool click;

	public static void Main()
	{
		string line;
		// Reads until standard input ends, one command a line.
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Run(string line)
	{
		// Repeated spaces give no empty words, so "frames  60" still works; a missing argument
		// throws instead, as w[1] and w[2] are read without a check.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		switch (w[0])
		{
		case "load": Load(w[1]); break;
		// Load must come first: press, set and show use controller, which is null until a scene is
		// built.
		case "frames": Frames(int.Parse(w[1])); break;
		// Calls the parameterless method of that name on every component of the controller's
		// object, private ones included.
		case "press": controller.gameObject.SendMessage(w[1]); break;
		case "click":
			// Only stores the point, in pixels from the bottom left; the press itself happens in
			// the next frames command.
			Input.mousePosition = new Vector3(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture), 0);
			click = true;
			break;
		// Only public instance fields are found; a wrong name gives a null FieldInfo, and Set then
		// throws.
		case "set": Set(controller.GetType().GetField(w[1]), w.Skip(2).ToArray()); break;
		case "show": Show(); break;
		case "prefs":
			foreach (KeyValuePair<string, object> p in PlayerPrefs.saved)
				Console.WriteLine(p.Key + " = " + Format(p.Value));
			break;
		default: Console.WriteLine("unknown command: " + line); break;
		}
	}

	/// <summary>Builds scene NAME (in any case) and sends Awake, then Start, to its behaviours.</summary>
	public static void Load(string name)
	{
		// Invariant culture keeps decimal points fixed in parsing and in everything printed,
		// whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Emptying the object list drops the previous scene, so its objects get no more messages;
		// levelToLoad is reset so a load asked for in the last frame is not repeated.
		GameObject.scene.Clear();
		Application.levelToLoad = null;
		// At 1/60 s a frame, 60 frames make one second of game time.
		Time.deltaTime = 1 / 60f;
		RenderSettings.fogColor = new Color(1, 1, 1, 1);
		// Lowercasing lets "load scoreUp" and "load Tutorial" match.
		switch (name.ToLowerInvariant())
		{
		case "mainmenu": controller = Menu(); break;
		case "game": controller = Game(false); break;
		case "tutorial": controller = Game(true); break;
		case "showroom": controller = Build<mainSystem>(); Showroom((mainSystem)controller); break;
		case "rotation":
			rotation r = Build<rotation>();
			r.rot = new Vector3(0, 1, 0);
			r.speed = 90;
			controller = r;
			break;
		case "scoreup":
			controller = Build<scoreUp>();
			controller.gameObject.AddComponent<Renderer>();
			break;
		// Returns before Awake and Start, leaving the scene empty.
		default: Console.WriteLine("no scene " + name); return;
		}
		// Every behaviour gets Awake before any gets Start.
		Send("Awake");
		Send("Start");
	}

	/// <summary>Frames of 1/60 s: Update, then OnGUI; a level asked for is loaded after its frame.</summary>
	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			// The click is added before Update and OnGUI and cleared after them, so it is down for
			// this one frame.
			if (click)
				Input.keysDown.Add(KeyCode.Mouse0);
			click = false;
			// Cleared each frame, so show lists only the textures of the last OnGUI.
			GUI.drawn.Clear();
			Send("Update");
			Send("OnGUI");
			Input.keysDown.Clear();
			// The load waits until every object has finished this frame's Update and OnGUI; Load
			// resets levelToLoad, so each request loads once.
			if (Application.levelToLoad != null)
				Load(Application.levelToLoad);
		}
	}

	static void Send(string message)
	{
		// The snapshot lets handlers add or destroy objects mid-loop; an object made during a
		// message first receives the next one, and inactive or destroyed objects are skipped.
		foreach (GameObject g in GameObject.scene.ToArray())
			if (g.activeSelf && !g.destroyed)
				g.SendMessage(message);
	}

	static void Set(FieldInfo field, string[] v)
	{
		// Vector3 fields take three numbers, e.g. "set rot 0 1 0"; any other type is converted
		// from the first word, e.g. "true" for a bool or "12.5" for a float.
		object value = field.FieldType == typeof(Vector3)
			? new Vector3(float.Parse(v[0], CultureInfo.InvariantCulture), float.Parse(v[1], CultureInfo.InvariantCulture), float.Parse(v[2], CultureInfo.InvariantCulture))
			: Convert.ChangeType(v[0], field.FieldType, CultureInfo.InvariantCulture);
		field.SetValue(controller, value);
	}

	static void Show()
	{
		// DeclaredOnly leaves out inherited fields such as enabled and name, so only the scene
		// class's own fields are listed.
		foreach (FieldInfo f in controller.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			// An array prints one element a line, e.g. "levelPrefab[3] = " and that object's
			// position.
			Array a = f.GetValue(controller) as Array;
			if (a == null)
				Console.WriteLine(f.Name + " = " + Format(f.GetValue(controller)));
			else
				for (int i = 0; i < a.Length; i++)
					Console.WriteLine(f.Name + "[" + i + "] = " + Format(a.GetValue(i)));
		}
		Transform t = controller.transform;
		Console.WriteLine("position = " + t.position + "\nrotation = " + t.rotation + "\nscale = " + t.localScale);
		if (controller is scoreUp)
			Console.WriteLine("color = " + controller.GetComponent<Renderer>().material.color + "\ndestroyed = " + controller.gameObject.destroyed);
		if (controller is mainSystem)
			Console.WriteLine("drawn = " + string.Join(", ", GUI.drawn.Select(Format)));
	}

	static string Format(object v)
	{
		// Case order matters: the widget cases must come before Component, and Component and
		// GameObject before Object, or the wider case would catch them first.
		switch (v)
		{
		case null: return "none";
		case UILabel label: return label.text;
		case UIPanel panel: return Format(panel.alpha);
		case UICheckbox box: return box.isChecked ? "checked" : "unchecked";
		// These show only whether they are switched on.
		case UISprite _: case AudioSource _: case Collider _: return ((Behaviour)v).enabled ? "enabled" : "disabled";
		case Component c: return c.transform.position.ToString();
		case GameObject g: return g.transform.position.ToString();
		case Object o: return o.name;
		case mainSystem.arabaTurleri car: return car.isim;
		default: return Convert.ToString(v, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>The controller on an object of its own, each object and asset that its fields name
	/// made and named after its field; object arrays as long as sizes gives.</summary>
	static T Build<T>(params (string field, int length)[] sizes) where T : MonoBehaviour
	{
		// The controller's own GameObject joins the scene list, so it receives Awake, Start and
		// each frame's messages.
		T c = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			// A field missing from sizes gets the default tuple, whose length 0 makes an empty
			// array; a null result (numbers, vectors, bools) leaves the field as it was, for the
			// scene builders to set.
			object v = Make(f.FieldType, f.Name, sizes.FirstOrDefault(s => s.field == f.Name).length);
			if (v != null)
				f.SetValue(c, v);
		}
		return c;
	}

	static object Make(Type t, string name, int length)
	{
		if (t.IsArray)
		{
			Array a = Array.CreateInstance(t.GetElementType(), length);
			// Elements are named after the field and index, e.g. "tutorialinfo 4"; an array nested
			// in an array gets length 0.
			for (int i = 0; i < length; i++)
				a.SetValue(Make(t.GetElementType(), name + " " + i, 0), i);
			return a;
		}
		// A string field is given its own name as text.
		if (t == typeof(string))
			return name;
		if (t == typeof(GameObject))
			return new GameObject(name);
		// Each component gets a GameObject of its own, named after the field.
		if (typeof(Component).IsAssignableFrom(t))
			return new GameObject(name).AddComponent(t);
		// Other objects, such as textures and clips, are made by Asset and never join the scene
		// list.
		if (typeof(Object).IsAssignableFrom(t))
			return Asset<Object>(name, t);
		return null;
	}

	static T Asset<T>(string name, Type t = null) where T : Object
	{
		// t overrides T, so Make can create whatever Object subtype a field has; that type needs a
		// public parameterless constructor.
		T o = (T)Activator.CreateInstance(t ?? typeof(T));
		o.name = name;
		return o;
	}

	static mainMenu Menu()
	{
		mainMenu m = Build<mainMenu>(("buttonColliders", 5));
		// The AudioSource goes on the controller's own object and a BoxCollider on each of the
		// five button objects, where GetComponent finds them.
		m.gameObject.AddComponent<AudioSource>();
		foreach (GameObject b in m.buttonColliders)
			b.AddComponent<BoxCollider>();
		m.createTime = 1;
		m.area = 30;
		m.speed = 5;
		m.loadGameWait = 1;
		m.AnaMenuReklamOlasilik = 3;
		m.turk = "Türkçe";
		m.muzik = "Müzik :";
		// Panels start hidden; a new UIPanel has alpha 1.
		foreach (UIPanel p in new[] { m.logo, m.playpanel, m.settingsPanel, m.tutorPanel, m.scorePanel, m.creditsPanel, m.creditsMenu, m.settingsMenu })
			p.alpha = 0;
		return m;
	}

	static main Game(bool tutorial)
	{
		// One ball prefab, fifteen level prefabs, four countdown images, five tutorial texts and
		// five tutorial images.
		main g = Build<main>(("ballPrefab", 1), ("levelPrefab", 15), ("gerisayimimg", 4), ("tutorialinfo", 5), ("tutorialimages", 5));
		// Put on the controller's own object, where GetComponent on the controller finds them.
		foreach (Type t in new[] { typeof(Camera), typeof(AudioSource), typeof(BoxCollider), typeof(CharacterController) })
			g.gameObject.AddComponent(t);
		g.ballPrefab[0].AddComponent<Rigidbody>();
		g.tutorial = tutorial;
		g.ballNum = 25;
		g.levelinto = 10;
		g.levelArea = 30;
		g.levelCreateTime = 6;
		g.speed = 5;
		g.hareket = new Vector3(0, 0, 1);
		g.moveActive = true;
		g.forceBall = 1000;
		g.geriSayimby = 4;
		g.waitEndBall = 1.5f;
		g.reklamGelmeOlasilik = 2;
		g.waitbanner = 1;
		g.devam = "Devam Et";
		g.yeniden = "Yeniden Başla";
		g.anamenu = "Ana Menü";
		g.toptukendi = "TOPLAR BİTTİ";
		g.skorr = "SKOR : ";
		g.eniyiskor = "EN İYİ :";
		g.basla = "BAŞLA";
		g.fogColorHard = new Color(0.5f, 0.1f, 0.1f, 1);
		g.fogColorArea = new Color(0.1f, 0.3f, 0.6f, 1);
		g.putBall.name = "throw";
		g.loseGame.name = "lose";
		g.infolabel.text = g.tutorialinfo[0];
		g.tutorialbut.text = "NEXT";
		// Only the first tutorial image stays on; all four countdown images start off.
		foreach (UISprite s in g.tutorialimages.Skip(1).Concat(g.gerisayimimg))
			s.enabled = false;
		foreach (UIPanel p in new[] { g.geriSayimPanel, g.pausePanel, g.gameOverPanel, g.tutorialPanel, g.blood })
			p.alpha = 0;
		return g;
	}

	static void Showroom(mainSystem s)
	{
		// Seven cars, each with textures and clips named after the car, e.g. "car 2 horn".
		s.arabalar = new mainSystem.arabaTurleri[7];
		for (int i = 0; i < 7; i++)
		{
			string car = "car " + i;
			s.arabalar[i] = new mainSystem.arabaTurleri { isim = car,
				arabaResmiKirmizi = Asset<Texture2D>(car + " red"), arabaResmiYesil = Asset<Texture2D>(car + " green"), arabaResmiMavi = Asset<Texture2D>(car + " blue"),
				farKisaResim = Asset<Texture2D>(car + " short lights"), farUzunResim = Asset<Texture2D>(car + " long lights"),
				arabaMotor = Asset<AudioClip>(car + " engine"), kornaSesi = Asset<AudioClip>(car + " horn"), gazSesi = Asset<AudioClip>(car + " gas"), lockSes = Asset<AudioClip>(car + " lock") };
		}
		s.carTexture = s.arabalar[0].arabaResmiKirmizi;
		s.isikSes.name = "light switch";
		s.buttonSes.name = "button click";
	}
}
