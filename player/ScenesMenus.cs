using UnityEngine;
using UnityEngine.UI;

/// The menus' scenes: options and early screens, locked mode, store trip.
public static partial class Scenes
{
	static void AddMenus()
	{
		// The early screens: on-screen (OnGUI) buttons; intro and atras are added with `add`.
		table["perfil"] = () => { Obj("perfil", typeof(perfil)); };
		table["menu1"] = () => { Obj("menu1", typeof(menu1)); };
		table["etapas"] = () => { Obj("etapas", typeof(etapas), typeof(selecionecocheenetapa)); };
		table["campeonato"] = () => { Obj("campeonato", typeof(campeonato)); };
		table["nuevocampeonato"] = () => { Obj("nuevocampeonato", typeof(nuevocampeonato)); };
		table["eligecoche"] = () =>
		{
			for (int n = 1; n <= 4; n++)
			{
				GameObject car = Obj("coche" + n, typeof(tocarcocheeligir), typeof(BoxCollider));
				car.GetComponent<tocarcocheeligir>().coche = n;
			}
		};
		// The store trip: AllSelection waits 0.5 s and goes on; Vertical is the store.
		table["AllSelection"] = () => { Obj("cargarcompras", typeof(cargarcompras)); };
		table["Vertical"] = () => { Obj("tienda", typeof(compras)); };
	}

	/// What m1 holds beside MENUINICIO's panels: the labels on the panels that show them, and
	/// the locked mode panel (off until a button shows it).
	static void MainMenuDetails(MENUINICIO m)
	{
		Transform menu1 = m.menu1.transform, options = m.menu2.transform, modes = m.menu3.transform;
		m.play = Label("play", menu1);
		m.options = Label("options", menu1);
		m.credits = Label("credits", menu1);
		m.exit = Label("exit", menu1);
		m.championship = Label("championship", modes);
		m.rally = Label("rally", modes);
		m.stage = Label("stage", modes);
		m.continuar = Label("continuar", m.menucampeonato.transform);
		m.erasechampionship = Label("erasechampionship", m.menucampeonato.transform);
		m.autobrake = Label("autobrake", options);
		m.langua = Label("langua", options);
		m.controles = Label("controles", options);
		m.borrartodo = Label("borrartodo", options);
		m.aceleromete = Label("aceleromete", m.control.transform);
		m.butosn = Label("butosn", m.control.transform);
		m.siborrar = Label("siborrar", m.borrar.transform);
		m.ayudaalafrenada = Label("ayudaalafrenada", m.ayuda.transform);
		m.si = Label("si", m.ayuda.transform);
		m.siB = Label("siB", m.borrarcamp.transform);

		GameObject locked = Off(Obj("bloqueado", typeof(modobloqueado)));
		var b = locked.GetComponent<modobloqueado>();
		b.testo = Label("testo", locked.transform);
		b.precio = Label("precio", locked.transform);
		b.monedasTex = Label("monedasTex", locked.transform);
		b.conti = Label("conti", locked.transform);
		b.atras = Label("atras", locked.transform);
	}
}
