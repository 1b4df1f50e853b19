/*
 * Checks option panels, the PlayerPrefs keys the menus write or delete, the profile screen, the
 * buttons that load named scenes, locked mode and the store round trip. Loads counts the "scene X"
 * lines in Host.Log, so a reload shows as 2: the Game's own load plus one more. SaveProgress
 * writes its keys before m1 loads, so the keys that remain tell the reset paths apart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// Options, the early screens, locked mode and the store trip.
public class MenuTests
{
	static int Loads(string scene) { return Host.Log.Count(l => l == "scene " + scene); }

	// The options save the language (labels follow), autobrake and controls.
	[Fact]
	public void OptionsSaveLanguageAutobrakeAndControls()
	{
		using (var game = new Game("m1"))
		{
			// IdiomaEsp stores Idioma 1, returns to menu1 and relabels play and autobrake at once,
			// with no reload.
			game.Run("click MENUINICIO.Opciones", "click MENUINICIO.Idioma", "click MENUINICIO.IdiomaEsp");
			Assert.Equal(1, PlayerPrefs.GetInt("Idioma", -1));
			Assert.True(game.Active("menu1"));
			Assert.Equal("JUGAR", game.Text("play"));
			Assert.Equal("AUTOFRENO", game.Text("autobrake"));
			game.Run("click MENUINICIO.Opciones", "click MENUINICIO.Idioma", "click MENUINICIO.IdiomaIngl");
			Assert.Equal(0, PlayerPrefs.GetInt("Idioma", -1));
			Assert.Equal("PLAY", game.Text("play"));

			// AyudaSi and AyudaNo store Axuda 1 and 0; Girosc and NoGirosc store Controles 1 and
			// 0.
			game.Run("click MENUINICIO.Opciones", "click MENUINICIO.Dificultad", "click MENUINICIO.AyudaSi");
			Assert.Equal(1, PlayerPrefs.GetInt("Axuda", -1));
			Assert.True(game.Active("menu2"));
			game.Run("click MENUINICIO.Dificultad", "click MENUINICIO.AyudaNo");
			Assert.Equal(0, PlayerPrefs.GetInt("Axuda", -1));

			game.Run("click MENUINICIO.Controles", "click MENUINICIO.Girosc");
			Assert.Equal(1, PlayerPrefs.GetInt("Controles", -1));
			game.Run("click MENUINICIO.Controles", "click MENUINICIO.NoGirosc");
			Assert.Equal(0, PlayerPrefs.GetInt("Controles", -1));
		}
	}

	[Theory]
	[InlineData("Opciones", "menu2")]
	[InlineData("Idioma", "idioma")]
	[InlineData("Dificultad", "ayuda")]
	[InlineData("Controles", "control")]
	[InlineData("Borra", "borrar")]
	[InlineData("Borra2", "borrarcamp")]
	public void OptionButtonsOpenTheirPanels(string button, string panel)
	{
		using (var game = new Game("m1"))
		{
			Assert.False(game.Active(panel));
			game.Run("click MENUINICIO." + button);
			Assert.True(game.Active(panel));
		}
	}

	/// <summary>
	/// progress lists every key a full reset must delete. championship is the part that the
	/// championship-only delete removes.
	/// </summary>
	static readonly string[] progress = { "Idioma", "Axuda", "Controles", "monedas", "coche0", "coche11", "Player RScore", "Player RScore30", "Si", "S30", "FaseCamp", "Player tScore", "CocheCamp" };
	static readonly string[] championship = { "FaseCamp", "Player tScore", "CocheCamp" };

	static void SaveProgress()
	{
		foreach (string key in progress) PlayerPrefs.SetInt(key, 1);
		// Juego is written apart from progress because a full reset keeps it.
		PlayerPrefs.SetInt("Juego", 1);
	}

	[Fact]
	public void ResetDeletesOptionsCoinsCarsRecordsAndChampionshipAndReloads()
	{
		using (var game = new Game())
		{
			SaveProgress();
			game.Run("scene m1", "click MENUINICIO.Opciones", "click MENUINICIO.Borra", "click MENUINICIO.Siborrar");
			// Two m1 loads: the one the test asked for and the reload after Siborrar.
			Assert.Equal(2, Loads("m1"));
			Assert.All(progress, key => Assert.False(PlayerPrefs.HasKey(key), key));
			Assert.True(PlayerPrefs.HasKey("Juego"));
			// One short wait lets the reloaded menu draw. With Idioma deleted, the label is PLAY.
			game.Run("wait 0.02");
			Assert.Equal("PLAY", game.Text("play"));
		}
	}

	[Fact]
	public void KeepingOrDeletingTheChampionshipOnly()
	{
		using (var game = new Game())
		{
			SaveProgress();
			// Noborrar still reloads m1 once but keeps every progress key.
			game.Run("scene m1", "click MENUINICIO.Opciones", "click MENUINICIO.Borra", "click MENUINICIO.Noborrar");
			Assert.Equal(2, Loads("m1"));
			Assert.All(progress, key => Assert.True(PlayerPrefs.HasKey(key), key));
			game.Run("click MENUINICIO.Inicio", "click MENUINICIO.Campeonato", "click MENUINICIO.Borra2", "click MENUINICIO.BorrarCamp");
			// The championship delete doesn't reload m1: the count stays 2 and menu1 is shown with
			// borrarcamp closed.
			Assert.Equal(2, Loads("m1"));
			Assert.True(game.Active("menu1"));
			Assert.False(game.Active("borrarcamp"));
			// Each key survives exactly when it is not in championship.
			Assert.All(progress, key => Assert.Equal(!championship.Contains(key), PlayerPrefs.HasKey(key)));
			// The deleted championship is not begun: continuing it goes to the car choice.
			game.Run("click MENUINICIO.Inicio", "click MENUINICIO.Campeonato", "click MENUINICIO.ContiCampe");
			// With FaseCamp gone, continuing behaves as phase 0 does in MainMenuTests and goes to
			// m2.
			Assert.Equal("m2", game.Scene);
		}
	}

	// Two profiles, each with its button that goes to menu1.
	[Fact]
	public void ProfilesAreCreatedAndOpenTheMenu()
	{
		using (var game = new Game("perfil"))
		{
			// The first profile goes into nombres and casilla1, and its button is drawn after a
			// frame.
			game.Run("press NUEVO", "type Ana", "press CREAR");
			Assert.Equal("Ana", PlayerPrefs.GetString("nombres"));
			Assert.Equal(1, PlayerPrefs.GetInt("casilla1"));
			Assert.Contains("Button \"Ana\"", game.Run("wait 0.02", "show"));
			game.Run("press NUEVO", "type Bea", "press CREAR", "wait 0.02");
			// The second profile takes nombres2 and casilla2, and both buttons are drawn.
			Assert.Equal("Bea", PlayerPrefs.GetString("nombres2"));
			Assert.Equal(1, PlayerPrefs.GetInt("casilla2"));
			string shown = game.Show();
			Assert.Contains("Button \"Ana\"", shown);
			Assert.Contains("Button \"Bea\"", shown);
			game.Run("press Bea");
			Assert.Equal("menu1", game.Scene);
		}
	}

	[Fact]
	public void FullSlotsMessageFollowsTheLanguageAndBorrarWipesAll()
	{
		using (var game = new Game("perfil"))
		{
			// Two profiles fill the slots, so the third NUEVO shows the full message.
			game.Run("press NUEVO", "type Ana", "press CREAR", "press NUEVO", "type Bea", "press CREAR", "press NUEVO");
			Assert.Contains("Label \"no queda espacio\"", game.Show());
			// The message follows the language choice after a frame, in both directions.
			game.Run("press idioma", "press ingles", "wait 0.02");
			Assert.Contains("Label \"never space\"", game.Show());
			game.Run("press español", "wait 0.02");
			Assert.Contains("Label \"no queda espacio\"", game.Show());
			// monedas is set just before BORRAR to show that the wipe empties every PlayerPrefs
			// key, not only the profile ones. It also reloads perfil.
			PlayerPrefs.SetInt("monedas", 500);
			game.Run("press BORRAR", "wait 0.02");
			Assert.Equal(2, Loads("perfil"));
			Assert.Empty(PlayerPrefs.All);
			Assert.DoesNotContain("Button \"Ana\"", game.Show());
		}
	}

	[Theory]
	[InlineData("menu1", "opciones", "opciones")]
	[InlineData("menu1", "etapa", "etapas")]
	[InlineData("menu1", "campeonato", "campeonato")]
	[InlineData("menu1", "creditos", "CREDITOS")] // scene names match without regard to case
	[InlineData("menu1", "atras", "perfil")]
	[InlineData("etapas", "elige coche", "eligecoche")]
	[InlineData("etapas", "elige tramo", "eligetramo")]
	[InlineData("campeonato", "nuevo", "nuevocampeonato")]
	[InlineData("campeonato", "reanudar", "reanudarcampeonato")]
	[InlineData("nuevocampeonato", "elige coche", "eligecoche")]
	public void ScreenButtonsLoadTheSceneTheyName(string scene, string button, string target)
	{
		using (var game = new Game(scene))
		{
			// The wait lets the screen draw before its button is pressed by text.
			game.Run("wait 0.02", "press " + button);
			Assert.Equal(target, game.Scene);
		}
	}

	[Fact]
	public void AtrasAndIntroGoToTheProfilesAndACarTapShowsThatCar()
	{
		using (var game = new Game("eligecoche"))
		{
			// Tapping coche3 loads etapas with only polo shown of the four car models.
			game.Run("tap coche3", "wait 0.02");
			Assert.Equal("etapas", game.Scene);
			Assert.True(game.Active("polo"));
			Assert.False(game.Active("fiesta") || game.Active("mini") || game.Active("ds3"));
			// atras is added here and pressed; intro is added to menu1 and tapped. Both lead to
			// perfil.
			game.Run("add atras", "press atras");
			Assert.Equal("perfil", game.Scene);
			game.Run("scene menu1", "add intro", "tap intro");
			Assert.Equal("perfil", game.Scene);
		}
	}

	// The locked mode panel buys the game with 15000 coins, else sends to the store.
	[Theory]
	[InlineData(20000, 0, "BUY", "green", "m1", 5000, 1)]
	[InlineData(15000, 1, "COMPRAR", "green", "m1", 0, 1)]
	[InlineData(1000, 0, "GET COINS", "red", "Vertical", 1000, 0)]
	[InlineData(14999, 1, "CONSEGUIR MAS MONEDAS", "red", "Vertical", 14999, 0)]
	public void LockedModeBuysWithEnoughCoins(int coins, int language, string label, string colour, string scene, int left, int bought)
	{
		using (var game = new Game())
		{
			// Coins and language are written before m1 loads, so the panel's price colour, label
			// and coin text come from them.
			PlayerPrefs.SetInt("monedas", coins);
			PlayerPrefs.SetInt("Idioma", language);
			game.Run("scene m1", "on bloqueado");
			Assert.Contains("precio \"-15000$\" " + colour, game.Show());
			Assert.Equal(label, game.Text("conti"));
			Assert.Equal(coins + "$", game.Text("monedasTex"));
			// 15000 coins or more buys: the price is taken, Juego becomes 1 and m1 loads. 14999
			// goes to Vertical and leaves the coins and Juego alone.
			game.Run("click modobloqueado.Compraresce");
			Assert.Equal(scene, game.Scene);
			Assert.Equal(left, PlayerPrefs.GetInt("monedas"));
			Assert.Equal(bought, PlayerPrefs.GetInt("Juego"));
		}
	}

	[Fact]
	public void LockedModeBackReloadsTheMenu()
	{
		using (var game = new Game("m1"))
		{
			// Atras reloads m1, which brings the count to 2 and closes bloqueado.
			game.Run("on bloqueado", "click modobloqueado.Atras");
			Assert.Equal(2, Loads("m1"));
			Assert.False(game.Active("bloqueado"));
		}
	}

	// To the store through AllSelection and back to the scene it was left from.
	[Fact]
	public void StoreTripGoesThroughAllSelectionAndBack()
	{
		using (var game = new Game("m1"))
		{
			// Nombreescena.escena holds m1, the scene the trip left from, and the return lands
			// there.
			game.Run("click compras.Iracomprar");
			Assert.Equal("AllSelection", game.Scene);
			Assert.Equal("m1", game.Get("Nombreescena.escena"));
			// Each leg stays on AllSelection at 0.4 s and has moved on by 0.6 s.
			game.Run("wait 0.4");
			Assert.Equal("AllSelection", game.Scene);
			game.Run("wait 0.2");
			Assert.Equal("Vertical", game.Scene);
			game.Run("click compras.Iramenu1");
			Assert.Equal("AllSelection", game.Scene);
			game.Run("wait 0.4");
			Assert.Equal("AllSelection", game.Scene);
			game.Run("wait 0.2");
			Assert.Equal("m1", game.Scene);
		}
	}
}
