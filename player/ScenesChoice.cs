using UnityEngine;
using UnityEngine.UI;

/// Choosing a car, a rally and a stage, and the loading screen.
public static partial class Scenes
{
	static void AddChoice()
	{
		table["m2"] = Choice;
		table["loading"] = LoadingScreen;
		// eligetramo (loaded from etapas): its carousel moves the six stage cards ss1..ss6.
		table["eligetramo"] = () =>
		{
			var e = Obj("eligetramo", typeof(eligetramo)).GetComponent<eligetramo>();
			GameObject[] cards = Cards("ss", 6);
			for (int i = 0; i < 6; i++)
			{
				typeof(eligetramo).GetField("t" + (i + 1)).SetValue(e, cards[i]);
				typeof(eligetramo).GetField("ss" + (i + 1)).SetValue(e, cards[i]);
			}
		};
	}

	/// Cards named prefix1..prefixN, 20 apart from x 0, as the carousels place them.
	static GameObject[] Cards(string prefix, int count)
	{
		var cards = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			cards[i] = Obj(prefix + (i + 1));
			cards[i].transform.position = new Vector3(20 * i, 0, 0);
		}
		return cards;
	}

	/// m2: the car menu (eligeCar) with its twelve cars, the rally menu (eligerally) with its five
	/// rallies, the stage strip (eligetramorally), the locks (candados) and the store button
	/// (compras). The menus, the locks and the strip are shared between the scripts.
	static void Choice()
	{
		GameObject menuScoche = Obj("menuScoche");
		GameObject menuSRally = Off(Obj("menuSRally"));
		GameObject menutramorally = Off(Obj("menutramorally"));
		Obj("compras", typeof(compras));

		var car = Obj("eligeCar", typeof(eligeCar)).GetComponent<eligeCar>();
		car.menuScoche = menuScoche;
		car.menuSRally = menuSRally;
		car.creditos = Label("creditos");
		car.costodelcoche = Label("costodelcoche", menuScoche.transform);
		car.bcompr = Child(menuScoche.transform, "bcompr", typeof(Button));
		car.bcompr2 = Label("bcompr2", car.bcompr.transform);
		car.botonD = Child(menuScoche.transform, "cocheD");
		car.botonI = Child(menuScoche.transform, "cocheI");
		car.megusta = Label("megusta", menuScoche.transform);
		car.megusta2 = Child(menuScoche.transform, "megusta2", typeof(Button)).GetComponent<Button>();
		car.rate = Off(Obj("rate"));
		car.megusta22 = Child(car.rate.transform, "megusta22", typeof(Button)).GetComponent<Button>();
		car.panelmirar3 = Obj("panelmirar3");
		car.nopuedesconti = Label("nopuedesconti", car.panelmirar3.transform);
		car.panecomprar = Obj("panecomprar");
		car.comprartexto = Label("comprartexto", car.panecomprar.transform);
		// The cars 20 apart from x 0 in the order of eligeCar's indices, delta (0) at the left end
		// and audis1 (11) at the right, so the car at x 0 is the one that index chooses.
		string[] cars = { "delta", "citroen", "fordF", "mini", "subaru06", "evo6", "ford2", "sunbaru00", "evo9", "polo", "peugeot205", "audis1" };
		for (int i = 0; i < cars.Length; i++)
		{
			GameObject g = Obj(cars[i]);
			g.transform.position = new Vector3(20 * i, 0, 0);
			typeof(eligeCar).GetField(cars[i]).SetValue(car, g);
		}

		var rally = Obj("eligerally", typeof(eligerally)).GetComponent<eligerally>();
		rally.menuScoche = menuScoche;
		rally.menuSRally = menuSRally;
		rally.menutramorally = menutramorally;
		rally.botonD = Child(menuSRally.transform, "rallyD");
		rally.botonI = Child(menuSRally.transform, "rallyI");
		string[] rallies = { "usa", "japon", "australia", "finlandia", "gb" };
		for (int i = 0; i < rallies.Length; i++)
		{
			GameObject g = Child(menuSRally.transform, rallies[i]);
			g.transform.localPosition = new Vector3(20 * i, 0, 0);
			typeof(eligerally).GetField(rallies[i]).SetValue(rally, g);
		}

		var stage = Obj("eligetramorally", typeof(eligetramorally)).GetComponent<eligetramorally>();
		stage.menuSRallytramo = menutramorally;
		stage.menuSrally = menuSRally;
		stage.tramos = rally.tramos2 = Child(menutramorally.transform, "tramos");
		stage.botonD = Child(menutramorally.transform, "tramoD");
		stage.botonI = Child(menutramorally.transform, "tramoI");

		// The locks start hidden, as the first car and rally are open; candados shows them.
		var locks = Obj("candados", typeof(candados)).GetComponent<candados>();
		locks.candadoob = car.candado = Off(Child(menuScoche.transform, "candadoob"));
		locks.candadoob2 = rally.candado = Off(Child(menuSRally.transform, "candadoob2"));
		locks.candadoob3 = Off(Child(menutramorally.transform, "candadoob3"));
		locks.botonnext = Child(menuScoche.transform, "botonnext", typeof(Button)).GetComponent<Button>();
		locks.botonnext2 = Child(menuSRally.transform, "botonnext2", typeof(Button)).GetComponent<Button>();
		locks.botonnext3 = Child(menutramorally.transform, "botonnext3", typeof(Button)).GetComponent<Button>();

		// The older pickers' cards (added): SELCOCHE's c1..c12, SELERALLY's r1..r5, the six stage
		// cards that SELECTRAMO finds by name; and SELERALLY's country menus, closed.
		Cards("c", 12);
		Cards("r", 5);
		Cards("ss", 6);
		foreach (string menu in new[] { "menuUsa", "menuJapon", "menuAustralia", "menuFinlandia", "menugB" }) Off(Obj(menu));
	}

	/// loading: the stage's name, the first-visit image, the loading graphic and the ad panel with
	/// its "< >" label; the panels start closed.
	static void LoadingScreen()
	{
		var l = Obj("Loading", typeof(Loading)).GetComponent<Loading>();
		l.nivel = Label("nivel");
		l.panel = Off(Obj("panel"));
		l.or = Label("or", l.panel.transform);
		l.panel2 = Off(Obj("panel2"));
		l.panel3 = Off(Obj("panel3"));
		l.activaintrnet = Label("activaintrnet", l.panel3.transform);
	}
}
