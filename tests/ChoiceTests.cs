/*
 * Drives the car, rally and stage menus through Game command strings, then checks which objects
 * are shown, label texts, saved PlayerPrefs and scene names. Each test opens its own Game in a
 * using block. Where a test needs a starting state, it seeds PlayerPrefs or the static fields
 * choques.campeonato and Finaltramo.faserally before the scene that reads them loads. Where a
 * delay is tested, a wait just short of it is paired with one just past it, so both sides of the
 * threshold are checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// Choosing a car, a rally and a stage in m2, and the loading screen.
public class ChoiceTests
{
	/// <summary>
	/// Reads only the object's own activeSelf flag, so a hidden parent does not make it false.
	/// </summary>
	static bool Shown(string name) { return Session.Named(name).activeSelf; }

	/// <summary>
	/// Reads the colour of the named object's UI Text; the price tests expect green or red from it.
	/// </summary>
	static Color Colour(string name) { return Session.Named(name).GetComponent<UnityEngine.UI.Text>().color; }

	/// <summary>
	/// Repeats one command; with times 0 nothing runs.
	/// </summary>
	static void Run(Game game, string command, int times) { for (int i = 0; i < times; i++) game.Run(command); }

	[Fact]
	public void BuyingACarUnlocksItAndGoesOnToTheRallies()
	{
		using (var game = new Game())
		{
			// 90000 coins against the 85000 price of the car one MoverI click away, so buying it
			// leaves 5000, as the asserts below expect.
			PlayerPrefs.SetInt("monedas", 90000);
			game.Run("scene m1", "click MENUINICIO.Etapa", "click eligeCar.MoverI", "wait 0.1");
			Assert.Equal("-$85000", game.Text("costodelcoche"));
			// Green marks a price the stored coins cover; the test with 1000 coins expects red.
			Assert.Equal(Color.green, Colour("costodelcoche"));
			Assert.True(game.Active("candadoob"));
			game.Run("click eligeCar.Siguiente");
			Assert.True(game.Active("panelmirar3"));
			game.Run("click eligeCar.Desactivarpanelnoseguir", "click eligeCar.Comprar", "wait 0.1");
			Assert.Equal(5000, PlayerPrefs.GetInt("monedas"));
			// The bought car's key holds its index plus one, here 2 for car 1, the same rule the
			// theory below shows.
			Assert.Equal(2, PlayerPrefs.GetInt("coche1"));
			Assert.Equal("$5000", game.Text("creditos"));
			Assert.False(game.Active("candadoob"));
			game.Run("click eligeCar.Siguiente");
			// With the car now open, Siguiente leaves m1 for m2 with the rally menu up and the car
			// menu hidden.
			Assert.Equal("m2", game.Scene);
			Assert.True(game.Active("menuSRally"));
			Assert.False(game.Active("menuScoche"));
		}
	}

	// Each car's price, and the marker that Comprar saves under its key.
	[Theory]
	[InlineData(2, 82000, "coche2", 3)]
	[InlineData(7, 50000, "coche7", 8)]
	[InlineData(9, 89000, "coche9", 10)]
	[InlineData(11, 200000, "coche11", 12)]
	public void EachCarHasItsPriceAndIsOpenOnceBought(int index, int price, string key, int marker)
	{
		using (var game = new Game())
		{
			// 250000 covers every price in the data, up to 200000 for car 11.
			PlayerPrefs.SetInt("monedas", 250000);
			game.Run("scene m2");
			// index clicks of MoverI land on car index; selecCoche is read back as text to confirm
			// it.
			Run(game, "click eligeCar.MoverI", index);
			game.Run("wait 0.1");
			Assert.Equal(index.ToString(), game.Get("eligeCar.selecCoche"));
			Assert.Equal("-$" + price, game.Text("costodelcoche"));
			Assert.True(game.Active("candadoob"));
			// The locked car leaves the next button's Button component disabled.
			Assert.False(Session.Named("botonnext").GetComponent<UnityEngine.UI.Button>().enabled);
			game.Run("click eligeCar.Comprar", "wait 0.1");
			// Comprar stores index plus one, so car 7 gives 8, and takes the price off: 250000
			// minus 200000 leaves 50000 for car 11.
			Assert.Equal(marker, PlayerPrefs.GetInt(key));
			Assert.Equal(250000 - price, PlayerPrefs.GetInt("monedas"));
			Assert.False(game.Active("candadoob"));
			Assert.False(game.Active("bcompr"));
		}
	}

	[Fact]
	public void WithoutEnoughCoinsThePriceIsRedAndBuyingOffersCoins()
	{
		using (var game = new Game())
		{
			// 1000 coins cover no car price in the data, so the price turns red and Comprar
			// changes nothing saved.
			PlayerPrefs.SetInt("monedas", 1000);
			game.Run("scene m2", "click eligeCar.MoverI", "wait 0.1");
			Assert.Equal(Color.red, Colour("costodelcoche"));
			game.Run("click eligeCar.Comprar");
			Assert.True(game.Active("panecomprar"));
			Assert.Equal("INSUFFICIENT COINS,GETTING MORE?", game.Text("comprartexto"));
			Assert.Equal(1000, PlayerPrefs.GetInt("monedas"));
			// GetInt gives 0 for a key with nothing stored, showing the car stayed unbought.
			Assert.Equal(0, PlayerPrefs.GetInt("coche1"));
			Assert.True(game.Active("candadoob"));
		}
	}

	// The first car is open and priceless; the arrows hide at both ends of the cars and rallies.
	[Theory]
	[InlineData("eligeCar", "coche", 11)]
	[InlineData("eligerally", "rally", 4)]
	public void ArrowsHideAtBothEnds(string script, string arrows, int last)
	{
		using (var game = new Game("m2"))
		{
			game.Run("wait 0.1");
			// At index 0 the car has no lock and its price label is empty.
			Assert.False(game.Active("candadoob"));
			Assert.Equal("", game.Text("costodelcoche"));
			Assert.False(Shown(arrows + "D"));
			Assert.True(Shown(arrows + "I"));
			// last is the final index, 11 cars or 4 rallies, so that many clicks from 0 reach the
			// end and swap which arrow shows.
			Run(game, "click " + script + ".MoverI", last);
			game.Run("wait 0.1");
			// The two scripts name their index field differently, hence the choice between
			// selecCoche and selecRally.
			Assert.Equal(last.ToString(), game.Get(script + (script == "eligeCar" ? ".selecCoche" : ".selecRally")));
			Assert.True(Shown(arrows + "D"));
			Assert.False(Shown(arrows + "I"));
		}
	}

	// The car in the middle at index 0 is the one chosen, and the right arrow leads back to it. The
	// stage mode comes from the menu, as an earlier test may have left another.
	[Fact]
	public void TheCarInTheMiddleIsTheOneChosen()
	{
		using (var game = new Game("m1"))
		{
			game.Run("click MENUINICIO.Etapa", "click eligeCar.MoverI", "wait 0.1");
			Assert.True(Shown("cocheD"));
			// MoverD undoes the one MoverI, back to index 0, whose car, delta, sits at the origin.
			game.Run("click eligeCar.MoverD", "click eligeCar.Siguiente", "wait 0.1");
			Assert.Equal("delta", game.Get("eligeCar.coche"));
			Assert.Equal("(0.00, 0.00, 0.00)", game.Get("delta.Transform.position"));
		}
	}

	// Siguiente on an open car, by the mode that m1 set.
	[Theory]
	[InlineData("ContiCampe", "loading")]
	[InlineData("Multiplaye", "Multiplay")]
	[InlineData("Rally", "m2")]
	public void NextOnAnOpenCarGoesByTheMode(string mode, string scene)
	{
		using (var game = new Game())
		{
			// Set before m1 loads; the test takes the car reached by two MoverI clicks as open
			// with this value stored.
			PlayerPrefs.SetInt("Coches", 11);
			game.Run("scene m1", "click MENUINICIO." + mode, "click eligeCar.MoverI", "click eligeCar.MoverI", "wait 0.1", "click eligeCar.Siguiente");
			Assert.Equal(scene, game.Scene);
			// Only the ContiCampe mode stores the chosen index, 2 after two clicks, under
			// CocheCamp; the other modes are expected to leave 0.
			Assert.Equal(mode == "ContiCampe" ? 2 : 0, PlayerPrefs.GetInt("CocheCamp"));
			if (scene == "m2") Assert.True(game.Active("menuSRally"));
		}
	}

	[Theory]
	[InlineData("Facefs", "megusta2", 15000, "open https://www.facebook.com/")]
	[InlineData("Rateus", "megusta22", 10000, "open https://play.google.com/")]
	public void LinksGiveTheirCoinsOnceAfterTwoAndAHalfSeconds(string method, string button, int coins, string link)
	{
		using (var game = new Game())
		{
			PlayerPrefs.SetInt("monedas", 500);
			PlayerPrefs.SetInt("Veces", 4);
			game.Run("scene m2");
			Assert.True(game.Active(button));
			game.Run("click eligeCar." + method);
			// The link is matched by prefix against the lines Host.Log holds right after the
			// click.
			Assert.Contains(Host.Log, l => l.StartsWith(link));
			// 2.4 s keeps the coins at 500; 0.2 s more makes 2.6 s, past the 2.5 s of the name,
			// and adds the reward, 500 + 15000 = 15500 for Facefs.
			game.Run("wait 2.4");
			Assert.Equal(500, PlayerPrefs.GetInt("monedas"));
			game.Run("wait 0.2");
			Assert.Equal(500 + coins, PlayerPrefs.GetInt("monedas"));
			Assert.Equal("$" + (500 + coins), game.Text("creditos"));
			Assert.False(game.Active(button));
			// Reloading m2 keeps the button hidden, so the reward is paid once.
			game.Run("scene m2");
			Assert.False(game.Active(button));
		}
	}

	[Theory]
	[InlineData(3, false)]
	[InlineData(4, true)]
	public void TheRatePanelShowsFromTheFifthVisit(int visits, bool shown)
	{
		using (var game = new Game())
		{
			// Veces as stored before the visit: 3 keeps the rate panel hidden and 4 shows it, the
			// fifth visit of the name.
			PlayerPrefs.SetInt("Veces", visits);
			game.Run("scene m2");
			Assert.Equal(shown, game.Active("rate"));
		}
	}

	[Fact]
	public void TheOlderPickerMovesItsCardsAndTakesTheCarOnNext()
	{
		using (var game = new Game("m2"))
		{
			// Added, it takes m2's cards, cars and menus.
			game.Run("add SELCOCHE");
			Assert.False(Shown("botonD"));
			Assert.True(Shown("botonI"));
			game.Run("click SELCOCHE.MoverI", "click SELCOCHE.MoverI");
			Assert.Equal("2", game.Get("SELCOCHE.selecCoche"));
			Assert.Equal("(180.00, 0.00, 0.00)", game.Get("c12.Transform.position"));
			Assert.True(Shown("botonD"));
			// coche reads polo at index 2 and changes to fordF once Siguiente is clicked.
			Assert.Equal("polo", game.Get("SELCOCHE.coche"));
			game.Run("click SELCOCHE.Siguiente");
			Assert.Equal("fordF", game.Get("SELCOCHE.coche"));
			Assert.False(game.Active("menuScoche"));
			Assert.True(game.Active("menuSRally"));
		}
	}

	[Fact]
	public void ARallyOpensItsStagesOrStartsAndLockedOnesWait()
	{
		using (var game = new Game())
		{
			// Before Rally is set to 1 below, the rally one MoverI away shows its lock and
			// Siguiente2 stays in the rally menu.
			game.Run("scene m1", "click MENUINICIO.Etapa", "click eligeCar.Siguiente", "click eligerally.MoverI", "wait 0.1");
			Assert.True(game.Active("candadoob2"));
			game.Run("click eligerally.Siguiente2");
			Assert.True(game.Active("menuSRally"));
			game.Run("click eligerally.Volver1");
			Assert.True(game.Active("menuScoche"));
			game.Run("click eligerally.Volver");
			Assert.Equal("m1", game.Scene);

			// With Rally at 1, Siguiente2 opens that rally's stage menu, with the stage cards at x
			// 280 and stage 7 chosen.
			PlayerPrefs.SetInt("Rally", 1);
			game.Run("click MENUINICIO.Etapa", "click eligeCar.Siguiente", "click eligerally.MoverI", "wait 0.1", "click eligerally.Siguiente2");
			Assert.True(game.Active("menutramorally"));
			Assert.Equal("(280.00, 0.00, 0.00)", game.Get("tramos.Transform.position"));
			Assert.Equal("7", game.Get("eligetramorally.selecTramo"));

			// In Rally mode the same choice goes straight to loading, with faserally set to 6.
			game.Run("scene m1", "click MENUINICIO.Rally", "click eligeCar.Siguiente", "click eligerally.MoverI", "wait 0.1", "click eligerally.Siguiente2");
			Assert.Equal("loading", game.Scene);
			Assert.Equal("6", game.Get("Finaltramo.faserally"));
		}
	}

	[Fact]
	public void TheSixthUsaStageLoadsThroughTheLoadingScreen()
	{
		using (var game = new Game())
		{
			// After MoverI and Volver2 the stage index reads 1, and it still reads 1 when the
			// stage menu is reopened below.
			game.Run("scene m1", "click MENUINICIO.Etapa", "click eligeCar.Siguiente", "click eligerally.Siguiente2", "click eligetramorally.MoverI", "click eligetramorally.Volver2");
			Assert.Equal("1", game.Get("eligetramorally.selecTramo"));
			Assert.True(game.Active("menuSRally"));
			game.Run("click eligerally.Siguiente2", "wait 0.1");
			Assert.Equal("1", game.Get("eligetramorally.selecTramo"));
			Assert.False(game.Active("tramoD"));
			// Five more clicks from 1 reach stage 6, where tramoD shows and tramoI hides.
			Run(game, "click eligetramorally.MoverI", 5);
			game.Run("wait 0.1");
			Assert.Equal("6", game.Get("eligetramorally.selecTramo"));
			Assert.True(game.Active("tramoD"));
			Assert.False(game.Active("tramoI"));
			game.Run("click eligetramorally.Siguiente3", "wait 0.1");
			Assert.Equal("loading", game.Scene);
			Assert.Equal("0", game.Get("choques.campeonato"));
			Assert.Equal("Usa SS6. Pikeshell 4.6km", game.Text("nivel"));
			// 0.1 s plus 5.5 s, 5.6 s after Siguiente3, brings scene T6.
			game.Run("wait 5.5");
			Assert.Equal("T6", game.Scene);
		}
	}

	[Fact]
	public void TheOlderRallyMenuStartsTheOlderStagePicker()
	{
		using (var game = new Game("m2"))
		{
			game.Run("on menuSRally", "add SELERALLY", "add SELECTRAMO", "click SELERALLY.MoverI", "click SELERALLY.Siguiente2", "click SELECTRAMO.Siguiente3");
			Assert.True(game.Active("menuJapon"));
			Assert.False(game.Active("menuUsa"));
			Assert.False(game.Active("menuSRally"));
			Assert.Equal("True", game.Get("SELERALLY.seleccionTramo"));
			Assert.Equal("ss1", game.Get("SELECTRAMO.tramo"));
			game.Run("click SELECTRAMO.MoverI", "click SELECTRAMO.MoverI");
			Assert.Equal("ss3", game.Get("SELECTRAMO.tramo"));
		}
	}

	// eligetramo's own scene, from etapas: its carousel waits for the stage choice that SELERALLY
	// leaves in an earlier scene.
	[Fact]
	public void TheStageSceneMovesItsCardsOnceTheRallyIsChosen()
	{
		using (var game = new Game("etapas"))
		{
			// press clicks the GUI button labelled elige tramo; set then stores true in the
			// SELERALLY field the carousel waits on.
			game.Run("press elige tramo", "set SELERALLY.seleccionTramo true");
			Assert.Equal("eligetramo", game.Scene);
			Assert.False(Shown("botonD"));
			Assert.True(Shown("botonI"));
			game.Run("click eligetramo.MoverI", "click eligetramo.MoverI", "click eligetramo.Siguiente3");
			Assert.Equal("2", game.Get("eligetramo.selecTramo"));
			Assert.Equal("ss3", game.Get("eligetramo.tramo"));
			Assert.True(Shown("botonD"));
		}
	}

	[Fact]
	public void TheFirstLoadingShowsTheStageAndTheFirstVisitImage()
	{
		using (var game = new Game())
		{
			PlayerPrefs.SetInt("Rally", 2);
			game.Run("scene m1", "click MENUINICIO.Etapa", "click eligeCar.Siguiente", "click eligerally.MoverI", "click eligerally.MoverI",
				"wait 0.1", "click eligerally.Siguiente2", "click eligetramorally.Siguiente3", "wait 0.1");
			Assert.Equal("Australia SS1. Cargelligo 4.4km", game.Text("nivel"));
			Assert.True(game.Active("ajustaimajen"));
			Assert.False(game.Active("negro"));
			// 5.4 s after Siguiente3 the scene is still loading, and by 5.6 s it is AT1.
			game.Run("wait 5.3");
			Assert.Equal("loading", game.Scene);
			game.Run("wait 0.2");
			Assert.Equal("AT1", game.Scene);
		}
	}

	// The label and the scene for each mode (with "Anuncios" 1: no panel, 2 s).
	[Theory]
	[InlineData(1, 30, "CONGRATULATIONS!!!!!", "FINALPREMIO")]
	[InlineData(1, 7, "Japan SS2. Iwaki Forest 3.9km", "JT2")]
	[InlineData(2, 6, "Japan SS1. Toyama 5.6km", "JT1")]
	[InlineData(2, 29, "Great Britain SS6. Newport 6.7km", "GT6")]
	[InlineData(4, 0, "", "Multiplay")]
	public void LoadingNamesAndLoadsTheStageOfTheMode(int mode, int stage, string label, string scene)
	{
		using (var game = new Game())
		{
			// Mode and stage are set directly so that the loading scene can be opened without
			// going through the menus.
			choques.campeonato = mode;
			Finaltramo.faserally = stage;
			PlayerPrefs.SetInt("FaseCamp", stage);
			PlayerPrefs.SetInt("Novideos", 3);
			PlayerPrefs.SetInt("Anuncios", 1);
			game.Run("scene loading", "wait 0.1");
			Assert.False(game.Active("panel"));
			if (mode != 4) Assert.Equal(label, game.Text("nivel"));
			// At 1.9 s the scene is still loading and by 2.1 s it has changed, around the 2 s of
			// the comment above.
			game.Run("wait 1.8");
			Assert.Equal("loading", game.Scene);
			game.Run("wait 0.2");
			Assert.Equal(scene, game.Scene);
		}
	}

	[Fact]
	public void FromTheSecondVisitTheLoadWaitsForTheAdPanel()
	{
		using (var game = new Game())
		{
			// campeonato is set to 0 here, as other tests in this class store other modes in it.
			choques.campeonato = 0;
			PlayerPrefs.SetInt("Novideos", 1);
			game.Run("scene m2", "click eligetramorally.MoverI", "click eligetramorally.Siguiente3", "wait 0.1");
			Assert.Equal("loading", game.Scene);
			Assert.True(game.Active("panel"));
			Assert.Equal("< >", game.Text("or"));
			Assert.True(game.Active("negro"));
			Assert.False(game.Active("loadings"));
			// Even 10 s does not leave loading while the panel is up; after off panel, 5.4 s shows
			// loadings and 0.2 s more brings T2.
			game.Run("wait 10");
			Assert.Equal("loading", game.Scene);
			game.Run("off panel", "wait 5.4");
			Assert.True(game.Active("loadings"));
			Assert.Equal("loading", game.Scene);
			game.Run("wait 0.2");
			Assert.Equal("T2", game.Scene);
		}
	}
}
