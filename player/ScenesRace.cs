using System;
using UnityEngine;
using UnityEngine.UI;

/// The stages T1..GT6 with the car, its controls and the race's scripts.
public static partial class Scenes
{
	static void AddRace()
	{
		foreach (string rally in new[] { "T", "JT", "AT", "FT", "GT" })
			for (int n = 1; n <= 6; n++)
			{
				string name = rally + n;
				table[name] = () => Stage(name);
			}
	}

	/// The car's gear ratios, first to sixth.
	static readonly float[] Ratios = { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
	/// The pace-note triggers along a stage.
	const int Notes = 3;

	/// A stage: the start marker, both layouts of on-screen controls, the car that
	/// instanciarprefab loads, the countdown, the clock, the dials, the pace notes, the pause menu
	/// with the control editor, and the finish object.
	static void Stage(string name)
	{
		GameObject salida = Obj("posicionSalida");
		salida.transform.position = new Vector3(100, 0, 50);
		salida.transform.rotation = Quaternion.Euler(0, 90, 0);
		// Both layouts are active at the start: controldecoche.Awake finds them and keeps one.
		// Controls sit where Pedaleracontrol.Originales puts them, a tenth of the screen in size.
		Transform pedales = Obj("pedales").transform;
		GameObject gas1 = Control(pedales, "Acelera", 0.82f, 0.12f);
		GameObject freno1 = Control(pedales, "Atras", 0.03f, 0.12f);
		GameObject frman1 = Control(pedales, "frman", 0.02f, 0.41f);
		Transform pedales2 = Obj("pedales2").transform;
		GameObject gas2 = Control(pedales2, "Acelera2", 0.82f, 0.12f);
		GameObject freno2 = Control(pedales2, "Atras2", 0.65f, 0.12f);
		GameObject frman2 = Control(pedales2, "frman2", 0.77f, 0.41f);
		GameObject fiz = Control(pedales2, "fiz", 0.03f, 0.01f);
		GameObject fdere = Control(pedales2, "fdere", 0.21f, 0.03f);

		Obj("coches", typeof(instanciarprefab)).GetComponent<instanciarprefab>().nmronotas = Notes;
		Obj("salida", typeof(global::salida), typeof(AudioSource));
		Obj("tiempo", typeof(tiempo));
		// The dials: the speed and gear texts, the rev counter's needle and its face.
		var speedometer = Obj("cuentavelocidad", typeof(cuentavelocidad)).GetComponent<cuentavelocidad>();
		speedometer.txt = Label("txt");
		speedometer.marchas = Label("marchas");
		Image needle = Obj("cuentarevoluciones", typeof(cuentarevoluciones), typeof(Image)).GetComponent<Image>();
		Image face = Obj("esfera", typeof(Image)).GetComponent<Image>();
		for (int i = 1; i <= Notes; i++)
		{
			GameObject nota = Obj("nota" + i, typeof(notas222));
			nota.AddComponent<BoxCollider>().isTrigger = true;
			nota.GetComponent<notas222>().tfreno = 3;
		}
		Obj("borrartiempos", typeof(borrartiempos));

		GameObject menu = Obj("menupausa");
		GameObject editor = Obj("pedalera", typeof(Pedaleracontrol));
		var p = editor.GetComponent<Pedaleracontrol>();
		p.canvas1 = menu;
		p.texto = Label("texto", editor.transform);
		p.copiloto = Label("copiloto", editor.transform);
		p.gas1 = gas1; p.freno1 = freno1; p.frenoMano1 = frman1;
		p.gas2 = gas2; p.freno2 = freno2; p.frenoMano2 = frman2; p.flechaiz = fiz; p.flechadere = fdere;
		var pausa = Obj("pausa", typeof(PausaX)).GetComponent<PausaX>();
		pausa.menupausa = menu;
		pausa.camar = Label("camar", menu.transform);
		pausa.contrls = Label("contrls", menu.transform);
		pausa.axuds = Label("axuds", menu.transform);
		pausa.seguir = Label("seguir", menu.transform);
		pausa.reiniciar = Label("reiniciar", menu.transform);
		pausa.salir = Label("salir", menu.transform);
		pausa.axudass = Label("axudass", menu.transform);
		pausa.idiomab = Label("idiomab", menu.transform);
		pausa.instancea = editor;
		pausa.cuentar = speedometer.txt;
		pausa.cuenta1 = speedometer.marchas;
		pausa.cuenta2 = needle;
		pausa.cuenta3 = face;
		Finish(name);
	}

	/// An on-screen control of a layout, placed in viewport units.
	static GameObject Control(Transform layout, string name, float x, float y)
	{
		GameObject g = Child(layout, name, typeof(GUITexture));
		g.transform.localPosition = new Vector3(x, y, 0);
		g.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		return g;
	}

	/// The twelve car prefabs that instanciarprefab loads.
	static void RegisterCars()
	{
		foreach (string car in new[] { "DELTAFINAL", "DSFINAL", "FIESTAFINAL", "MINIFINAL", "SUB06FINAL", "EVO6FINAL", "FOCUSFINAL", "SUBA00FINAL", "EVO9FINAL", "POLOFINAL", "205FINAL", "AUDIFINAL" })
			Host.RegisterPrefab(car, Car);
	}

	/// A car: controldecoche and piezas on a tagged body with its Rigidbody, four wheel colliders
	/// and the wheels that follow them, the breakable parts, the smoke objects, fummor, and the
	/// following camera with its bonnet view.
	static void Car(GameObject car)
	{
		car.tag = "coche";
		car.AddComponent<Rigidbody>().mass = 1200;
		car.AddComponent<BoxCollider>();
		car.AddComponent<AudioSource>();
		var c = car.AddComponent<controldecoche>();
		c.GearRatio = (float[])Ratios.Clone();
		// The scene's controls and start marker are found in Awake.
		Found(c, "pedales", "pedales2", "inicioP", "gas", "freno", "frenoMano", "flechaiz", "flechadere");

		var colliders = new WheelCollider[4];
		string[] sides = { "DI", "DD", "TI", "TD" };
		for (int i = 0; i < 4; i++)
		{
			colliders[i] = Child(car.transform, "rueda" + (i + 1), typeof(WheelCollider)).GetComponent<WheelCollider>();
			colliders[i].transform.localPosition = new Vector3(i % 2 == 0 ? -0.8f : 0.8f, 0, i < 2 ? 1.3f : -1.3f);
		}
		c.rueda1 = colliders[0]; c.rueda2 = colliders[1]; c.rueda3 = colliders[2]; c.rueda4 = colliders[3];

		GameObject slip = Child(car.transform, "Slip");
		var slips = new GameObject[4];
		for (int i = 0; i < 4; i++) slips[i] = Child(car.transform, "Slip" + (i + 1));
		for (int i = 0; i < 4; i++)
		{
			GameObject w = Child(car.transform, "llanta" + sides[i], typeof(controlRuedas), typeof(AudioSource));
			w.tag = i < 2 ? "delanteras" : "traseras";
			var r = w.GetComponent<controlRuedas>();
			r.rueda = colliders[i];
			r.r1 = colliders[0]; r.r2 = colliders[1]; r.r3 = colliders[2]; r.r4 = colliders[3];
			r.gravilla = w.GetComponent<AudioSource>();
			r.slipPrefab = slip;
			r.slip1 = slips[0]; r.slip2 = slips[1]; r.slip3 = slips[2]; r.slip4 = slips[3];
			Wire(r);
		}

		var parts = new GameObject[4];
		string[] names = { "ale", "dD", "cap", "dT" };
		for (int i = 0; i < 4; i++)
		{
			parts[i] = Child(car.transform, names[i], typeof(Renderer), typeof(choques));
			parts[i].AddComponent<BoxCollider>().isTrigger = true;
		}
		foreach (GameObject part in parts)
		{
			var k = part.GetComponent<choques>();
			k.aleron = parts[0]; k.dDelan = parts[1]; k.capo = parts[2]; k.dTras = parts[3];
			k.slipPrefab = slip;
		}
		var pz = car.AddComponent<piezas>();
		pz.aleron = parts[0]; pz.defensaD = parts[1]; pz.capo = parts[2]; pz.defensaT = parts[3];
		c.defensaT = parts[3];

		Child(car.transform, "fummor").transform.localPosition = new Vector3(0, 0.3f, -2.2f);
		GameObject capo = Child(car.transform, "camcapo");
		capo.transform.localPosition = new Vector3(0, 1.1f, 0.5f);
		GameObject cam = Child(car.transform, "Camera", typeof(Camera), typeof(SmoothFollow));
		cam.tag = "camara";
		var follow = cam.GetComponent<SmoothFollow>();
		follow.target = car.transform;
		follow.camcapo = capo;
		Wire(c);
	}

	/// Fields a script finds by name in Awake: left pointing at a stand-in outside the prefab so
	/// that no object of that name is copied with it.
	static void Found(Component script, params string[] fields)
	{
		foreach (string f in fields)
		{
			var field = script.GetType().GetField(f);
			var stand = new GameObject(f);
			field.SetValue(script, field.FieldType == typeof(GameObject) ? (object)stand : stand.AddComponent(field.FieldType));
		}
	}
}
