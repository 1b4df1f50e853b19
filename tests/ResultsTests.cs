/*
 * Drives the game's end-of-stage flow through a Game harness: commands such as "scene", "wait",
 * "set", "click" and "enter" run in order, then board texts, fields, active objects, the current
 * scene and PlayerPrefs are checked. Every test opens its Game through Fresh, which first zeroes
 * the listed scripts' static fields, so times, modes and points left in those fields by one test
 * do not reach the next. Times are counted in hundredths of a second and shown as mm:ss:cc, so
 * 11498 reads 01:54:98. Places held in fields such as posicionc and Final count from zero.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// The finish of a stage and the screens after it.
public class ResultsTests
{
	/// A new run of the player: the scripts' statics as they start (they outlive scene loads).
	static Game Fresh(string scene = null)
	{
		// Visits every static field of these types, public or not, skipping constants and readonly
		// fields, which cannot be assigned. Each field gets its type's default:
		// Activator.CreateInstance yields zero, false or a default struct for value types, and
		// reference fields get null. Statics of types outside this list keep their values.
		foreach (Type t in new[] { typeof(controldecoche), typeof(choques), typeof(tiempo), typeof(Finaltramo), typeof(ordenarposicionesfinal), typeof(recordstramos), typeof(tiempototatrally), typeof(ordenarcampeonato), typeof(trofeos), typeof(piezas), typeof(Tetapas) })
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		// A null scene is the default; tests that pass none load one later with a "scene" command.
		return new Game(scene);
	}


	[Fact]
	public void StageFinishRanksTheTimePaysCoinsAndKeepsTheRecord()
	{
		using (var game = Fresh("m1"))
		{
			// The clock starts the frame after the countdown, so 115 s later it holds 11498.
			game.Run("click MENUINICIO.Etapa", "scene T1", "wait 4", "wait 115", "enter meta coche");
			// The stage time lands first on the board, so its gap reads +00:00:00.
			Assert.Equal("11498", game.Get("Finaltramo.centesimastotal"));
			// Captured so the check after one more second proves that crossing the finish stopped
			// the clock.
			string stopped = game.Get("tiempo.centesimas2");
			Assert.Equal("PLAYER 01:54:98 +00:00:00", game.Text("posicions1") + " " + game.Text("tempo1") + " " + game.Text("tempo1DIFF"));
			// The second row is 11600 hundredths, so its gap is 11600 - 11498 = 102, shown
			// +00:01:02.
			Assert.Equal("W.Rolh 01:56:00 +00:01:02", game.Text("posicions2") + " " + game.Text("tempo2") + " " + game.Text("tempo2DIFF"));
			Assert.Equal("D.Sordo", game.Text("posicions10"));
			// First place pays 300; the theory below shows the pay falling by 15 per place.
			Assert.Equal("300", game.Get("ordenarposicionesfinal.MonedasParaPlayer"));
			game.Run("wait 1");
			Assert.Equal(stopped, game.Get("tiempo.centesimas2"));
			game.Run("click Finaltramo.SeguiraRally");
			Assert.False(game.Active("tabla"));
			Assert.True(game.Active("tablarecord"));
			// The record of 11000 (01:50:00) stands, and the player's 11498 is listed under it,
			// 498 hundredths behind.
			Assert.Equal("D.Sordo 01:50:00 PLAYER 01:54:98 +00:04:98", game.Text("recordNombre") + " " + game.Text("recordTiempo") + " " + game.Text("segundorecordNombre") + " " + game.Text("segundorecordTiempo") + " " + game.Text("diferenciamas"));
			Assert.True(game.Active("p2"));
			Assert.Equal("0", game.Get("recordstramos.MonedasParaPlayer2"));
			Assert.Equal("", game.Text("Monedolas"));
			// The coin lines appear only after a second: 100 for finishing, 300 for first place
			// and 0 for no record, the 400 found in PlayerPrefs once m2 loads.
			game.Run("wait 1");
			Assert.Equal("-complete track:  +100$\n-for you position: +300$\n-record:               +0$", game.Text("Monedolas"));
			game.Run("click Finaltramo.Seguiraescena");
			Assert.Equal("m2", game.Scene);
			Assert.Equal(400, PlayerPrefs.GetInt("monedas"));

			// Running the stage again at 100 s gives 9998, under the 11000 record, so the player
			// takes the top row and the old record drops to second.
			game.Run("scene T1");
			game.Run("wait 4", "wait 100", "enter meta coche", "click Finaltramo.Seguirarecord");
			Assert.True(game.Active("p1"));
			Assert.Equal("PLAYER 01:39:98 D.Sordo 01:50:00", game.Text("recordNombre") + " " + game.Text("recordTiempo") + " " + game.Text("segundorecordNombre") + " " + game.Text("segundorecordTiempo"));
			Assert.Equal(1, PlayerPrefs.GetInt("Si"));
			Assert.Equal(9998, PlayerPrefs.GetInt("Player RScore"));
			game.Run("click Finaltramo.Seguiraescena");
			// Coins add across runs: 400 from the first, then 100 + 300 plus the 500 record bonus.
			Assert.Equal(400 + 100 + 300 + 500, PlayerPrefs.GetInt("monedas"));

			game.Run("scene T1");
			game.Run("wait 4", "wait 115", "enter meta coche", "click Finaltramo.Seguirarecord");
			// The saved 9998 now holds the record, so the 11498 run trails it by 1500, shown
			// +00:15:00.
			Assert.Equal("PLAYER 01:39:98 +00:15:00", game.Text("recordNombre") + " " + game.Text("recordTiempo") + " " + game.Text("diferenciamas"));
		}
	}

	[Theory]
	[InlineData(11600, "posicions2", "01:56:01", 285)] // equal to W.Rolh: the player loses the tie
	[InlineData(12500, "posicions10", "02:05:00", 165)]
	public void CoinsFollowThePlaceAndATiedTimeLosesByAHundredth(int time, string row, string shown, int coins)
	{
		using (var game = Fresh("T1"))
		{
			// Setting the clock directly skips the countdown. At 11600 the player ties the second
			// row and is placed after it with one hundredth added, 01:56:01; pay is 300 minus 15
			// per place below first, so 285 in second and 165 in tenth.
			game.Run("set tiempo.centesimas2 " + time, "enter meta coche");
			Assert.Equal("PLAYER", game.Text(row));
			Assert.Equal(shown, game.Text(row.Replace("posicions", "tempo")));
			Assert.Equal(coins.ToString(), game.Get("ordenarposicionesfinal.MonedasParaPlayer"));
		}
	}

	[Theory]
	[InlineData(11000, true)]
	[InlineData(11001, false)]
	public void AnEqualTimeIsANewRecord(int time, bool record)
	{
		using (var game = Fresh("T1"))
		{
			// A time equal to the 11000 record counts (500 coins, Si set to 1); one hundredth
			// slower does not.
			game.Run("set tiempo.centesimas2 " + time, "enter meta coche");
			Assert.Equal(record ? "500" : "0", game.Get("recordstramos.MonedasParaPlayer2"));
			Assert.Equal(record ? 1 : 0, PlayerPrefs.GetInt("Si"));
			Assert.Equal(record ? "PLAYER" : "D.Sordo", game.Text("recordNombre"));
		}
	}

	[Theory]
	[InlineData("T1", 0, "m2", 0, 0)]
	[InlineData("T1", 1, "loading", 1, 0)]
	[InlineData("T2", 2, "reparaciones", 0, 2)]
	[InlineData("AT3", 1, "loading", 15, 0)]
	[InlineData("FT4", 1, "reparaciones", 22, 0)]
	[InlineData("JT6", 2, "podiunusa", 0, 0)]
	[InlineData("GT6", 1, "podiunusa", 30, 0)]
	public void TheNextSceneFollowsTheStageAndTheMode(string stage, int mode, string next, int faseCamp, int faserally)
	{
		using (var game = Fresh(stage))
		{
			// Mode 0 returns to m2; modes 1 and 2 go to loading or reparaciones, and sixth stages
			// lead to podiunusa. Only mode 1 stores the next phase in FaseCamp (1 after T1, 15
			// after AT3, 22 after FT4, 30 after GT6) and saves the engine damage of 35 in FalloM;
			// in mode 2, T2 sets faserally to 2.
			game.Run("set choques.campeonato " + mode, "set controldecoche.falloM 35", "click Finaltramo.Seguiraescena");
			Assert.Equal(next, game.Scene);
			Assert.Equal(faseCamp, PlayerPrefs.GetInt("FaseCamp"));
			Assert.Equal(mode == 1 ? 35 : 0, PlayerPrefs.GetInt("FalloM"));
			Assert.Equal(faserally.ToString(), game.Get("Finaltramo.faserally"));
		}
	}

	static void Save(string suffix, params object[] driversAndValues)
	{
		// Arguments come as name/value pairs and each value must be a boxed int. The key is the
		// name plus the suffix, so "Player" with " tScore" writes "Player tScore".
		for (int i = 0; i < driversAndValues.Length; i += 2) PlayerPrefs.SetInt(driversAndValues[i] + suffix, (int)driversAndValues[i + 1]);
	}

	[Fact]
	public void SixthStageRanksTheTotalsAndGivesChampionshipPoints()
	{
		using (var game = Fresh())
		{
			// After five stages the player is fifth on time; the sixth takes the player second.
			Save(" tScore", "Player", 60000, "Kankunen", 59000, "Rolh", 59900, "Mcrae", 59950, "Sainz", 59980, "Hirvonen", 61000, "Burns", 61000, "Salonen", 61000, "Alen", 61000, "Sordo", 61000);
			Save(" Score", "Player", 40, "Kankunen", 44, "Rolh", 38, "Mcrae", 18, "Sainz", 20, "Hirvonen", 20, "Burns", 20, "Salonen", 20, "Alen", 20, "Sordo", 20);
			// The player's sixth stage takes 13998 (140 s), making a total of 60000 + 13998 =
			// 73998. That places the player second, so posicionc is 1 and pasararally is set for a
			// top-four finish.
			game.Run("scene m1", "click MENUINICIO.ContiCampe", "scene T6", "wait 4", "wait 140", "enter meta coche", "wait 0.2");
			Assert.Equal("True", game.Get("tiempototatrally.pasararally"));
			Assert.Equal("20", game.Get("ordenarcampeonato.mKankunen"));
			Assert.Equal("18", game.Get("ordenarcampeonato.mplayer"));
			Assert.Equal("2", game.Get("ordenarcampeonato.mHirvonen"));
			Assert.Equal("1", game.Get("trofeos.posicionc"));
			game.Run("click Finaltramo.SeguiraRally");
			// The leader's total 73409 (12:14:09) is 589 ahead of the player's 73998, hence
			// +00:05:89.
			Assert.Equal("J.Kankunen 12:14:09 +00:00:00", game.Text("posicions1") + " " + game.Text("tempo1") + " " + game.Text("tempo1DIFF"));
			Assert.Equal("PLAYER 12:19:98 +00:05:89", game.Text("posicions2") + " " + game.Text("tempo2") + " " + game.Text("tempo2DIFF"));
			game.Run("wait 0.3", "click Finaltramo.Seguiracampeonato");
			Assert.True(game.Active("tablacampeonato"));
			// Stage points add to the saved ones: 44 + 20 = 64 for the leader, 40 + 18 = 58 for
			// the player.
			Assert.Equal("J.Kankunen 64 +20", game.Text("posicionsp1") + " " + game.Text("pt1") + " " + game.Text("pmt1"));
			Assert.Equal("PLAYER 58 +18", game.Text("posicionsp2") + " " + game.Text("pt2") + " " + game.Text("pmt2"));
			// Mcrae and Sainz tie at 32: the earlier driver moves up one.
			Assert.Equal("C.Mcrae 33 C.Sainz 32", game.Text("posicionsp4") + " " + game.Text("pt4") + " " + game.Text("posicionsp5") + " " + game.Text("pt5"));
			// puntsfin holds the player's new total, while Final stays unset on T6; GT6 is where
			// the final place is saved.
			Assert.Equal(58, PlayerPrefs.GetInt("puntsfin"));
			Assert.False(PlayerPrefs.HasKey("Final"));
			// These clicks write the totals back to PlayerPrefs, and loading JT2 reads them into
			// fplayer and gtplayer.
			game.Run("click ordenarcampeonato.Guardar", "click ordenarposicionesfinal.GuardarTempo2");
			Assert.Equal(58, PlayerPrefs.GetInt("Player Score"));
			Assert.Equal(73998, PlayerPrefs.GetInt("Player tScore"));
			game.Run("scene JT2");
			Assert.Equal("58", game.Get("ordenarcampeonato.fplayer"));
			Assert.Equal("73998", game.Get("ordenarposicionesfinal.gtplayer"));
		}
	}

	[Theory]
	[InlineData(14484, false, true, 14, 20)]  // fourth passes, and the leader ahead of the player scores
	[InlineData(14486, true, false, 0, 0)]    // fifth does not, whatever the board before said
	public void TheTopFourPassAndAllScoreByPlace(int time, bool before, bool pass, int playerPoints, int leaderPoints)
	{
		using (var game = Fresh("T6"))
		{
			// The pasararally value set before the finish is overwritten. 14484 places fourth and
			// passes with 14 points while the leader takes 20; 14486 places fifth, so the flag
			// turns false and the checked drivers score 0.
			game.Run("set choques.campeonato 1", "set tiempototatrally.pasararally " + before, "set tiempo.centesimas2 " + time, "enter meta coche", "wait 0.2");
			Assert.Equal(pass.ToString(), game.Get("tiempototatrally.pasararally"));
			Assert.Equal(playerPoints.ToString(), game.Get("ordenarcampeonato.mplayer"));
			Assert.Equal(leaderPoints.ToString(), game.Get("ordenarcampeonato.mKankunen"));
			Assert.Equal(pass ? "2" : "0", game.Get("ordenarcampeonato.mHirvonen"));
			// After a pass the click opens the championship table; otherwise the record table.
			game.Run("wait 0.3", "click Finaltramo.Seguiracampeonato");
			Assert.Equal(pass, game.Active("tablacampeonato"));
			Assert.Equal(!pass, game.Active("tablarecord"));
		}
	}

	[Theory]
	[InlineData("GT6", 14300, 2)]
	[InlineData("T6", 14000, -1)]
	public void TheFinalPlaceIsSavedOnTheLastStage(string stage, int time, int final)
	{
		using (var game = Fresh(stage))
		{
			// On GT6 the time 14300 saves Final as 2, third place; on T6 the key stays absent and
			// GetInt returns the -1 default.
			game.Run("set choques.campeonato 1", "set tiempo.centesimas2 " + time, "enter meta coche", "wait 0.5");
			Assert.Equal(final, PlayerPrefs.GetInt("Final", -1));
		}
	}

	[Fact]
	public void RepairsTradeCoinsForDamageAndSaveForTheChampionship()
	{
		using (var game = Fresh())
		{
			PlayerPrefs.SetInt("monedas", 1000);
			game.Run("set choques.campeonato 1", "set controldecoche.falloM 30", "set controldecoche.falloR 15", "set controldecoche.falloE 0", "set controldecoche.falloA 20", "set piezas.dD 1", "scene reparaciones");
			// The axes part has no damage, so both of its buttons are disabled, while the engine's
			// plus button stays enabled.
			Assert.Equal("30 $ 15 $ 0 $ 20 $ 1000 $", game.Text("motor") + " " + game.Text("rueda") + " " + game.Text("axes") + " " + game.Text("aereo") + " " + game.Text("tiempoReparacion"));
			Assert.Equal("False False True", game.Get("axesMas.Button.enabled") + " " + game.Get("axesMenos.Button.enabled") + " " + game.Get("motorMas.Button.enabled"));
			// One repair step lowers damage by 5 and costs 5 coins; undoing refunds it, and the
			// second undo stops at the starting 30.
			game.Run("click reparaciones.MasMotor");
			Assert.Equal("25 $ 995 $", game.Text("motor") + " " + game.Text("tiempoReparacion"));
			game.Run("click reparaciones.MenosMotor", "click reparaciones.MenosMotor");
			Assert.Equal("30 $ 1000 $", game.Text("motor") + " " + game.Text("tiempoReparacion"));
			game.Run("click reparaciones.MasMotor", "click reparaciones.Contues");
			// In mode 1, continuing goes to loading, keeps the 995 balance and saves all four
			// damage values; dD stays 1 while aero damage remains.
			Assert.Equal("loading", game.Scene);
			Assert.Equal(995, PlayerPrefs.GetInt("monedas"));
			Assert.Equal("25 15 0 20", PlayerPrefs.GetInt("FalloM") + " " + PlayerPrefs.GetInt("FalloR") + " " + PlayerPrefs.GetInt("FalloE") + " " + PlayerPrefs.GetInt("FalloA"));
			Assert.Equal("1", game.Get("piezas.dD"));
			// BorrarDnos removes the saved damage keys.
			game.Run("scene reparaciones", "click reparaciones.BorrarDnos");
			Assert.False(PlayerPrefs.HasKey("FalloM") || PlayerPrefs.HasKey("FalloA"));
		}
	}

	[Fact]
	public void RepairsStopAtZeroAndAtTheCoinsAndARepairedBodyReturnsInARally()
	{
		using (var game = Fresh())
		{
			PlayerPrefs.SetInt("monedas", 12);
			game.Run("set choques.campeonato 2", "set controldecoche.falloR 5", "set controldecoche.falloA 10", "set piezas.dD 1", "set piezas.ale 1", "scene reparaciones");
			// With 12 coins, the first wheel repair takes damage 5 to 0 and coins to 7, and the
			// second stops at zero. The first aero repair takes 10 to 5 and coins to 2; the second
			// is refused because 2 coins do not cover 5.
			game.Run("click reparaciones.MasRueda", "click reparaciones.MasRueda", "click reparaciones.MasAero", "click reparaciones.MasAero");
			Assert.Equal("0 $ 5 $ 2 $", game.Text("rueda") + " " + game.Text("aereo") + " " + game.Text("tiempoReparacion"));
			// Undo refunds one step to 7 coins and stops at the starting 5; the next aero repair
			// then brings aero to 0 and coins to 2.
			game.Run("click reparaciones.MenosRueda", "click reparaciones.MenosRueda");
			Assert.Equal("5 $ 7 $", game.Text("rueda") + " " + game.Text("tiempoReparacion"));
			game.Run("click reparaciones.MasAero", "click reparaciones.Contues");
			// With aero damage at 0, continuing clears dD and ale; in mode 2 FalloA is not written
			// to PlayerPrefs.
			Assert.Equal("5 0 0 0", game.Get("controldecoche.falloR") + " " + game.Get("controldecoche.falloA") + " " + game.Get("piezas.dD") + " " + game.Get("piezas.ale"));
			Assert.Equal(2, PlayerPrefs.GetInt("monedas"));
			Assert.False(PlayerPrefs.HasKey("FalloA"));
		}
	}

	[Fact]
	public void PodiumPaysTheRallyPlaceAndTheFinalPaysTheChampionship()
	{
		using (var game = Fresh())
		{
			PlayerPrefs.SetInt("monedas", 500);
			game.Run("set choques.campeonato 1", "set trofeos.posicionc 1", "set Finaltramo.nombre 1", "scene podiunusa");
			// posicionc 1 is second place: 7000 is added to the 500 balance, giving 7500, and
			// Rally is set to 1.
			Assert.Equal("2 nd +7000$ NEXT Rally of USA", game.Text("posnum") + " " + game.Text("primer") + " " + game.Text("premio") + " " + game.Text("repetirrboton") + " " + game.Text("rallyn"));
			Assert.True(game.Active("plata"));
			Assert.False(game.Active("oro") || game.Active("bronce"));
			Assert.Equal(1, PlayerPrefs.GetInt("Rally"));
			Assert.Equal(7500, PlayerPrefs.GetInt("monedas"));
			game.Run("wait 1");
			// After one second copaoro's y angle is about 4 degrees, so it turns near 4 degrees
			// per second.
			Assert.InRange(float.Parse(game.Get("copaoro.Transform.eulerAngles").Trim('(', ')').Split(',')[1], CultureInfo.InvariantCulture), 4f, 4.1f);
			// In mode 1 the next rally starts through loading.
			game.Run("click podiuns.SiguienteRal");
			Assert.Equal("loading", game.Scene);

			PlayerPrefs.SetInt("Final", 0);
			PlayerPrefs.SetInt("puntsfin", 58);
			// Final 0 is first place and pays 20000, reaching 27500; SeguirM returns to m1 and
			// deletes puntsfin.
			game.Run("scene FINALPREMIO");
			Assert.Equal("1 st +20000$", game.Text("posnumF") + " " + game.Text("primerF") + " " + game.Text("premio2"));
			Assert.True(game.Active("oro"));
			Assert.Equal(27500, PlayerPrefs.GetInt("monedas"));
			game.Run("click premiofin.SeguirM");
			Assert.Equal("m1", game.Scene);
			Assert.False(PlayerPrefs.HasKey("puntsfin"));
		}
	}

	[Theory]
	[InlineData(0, 0, "st", "+10000$", "NEXT", "oro")]
	[InlineData(2, 0, "rd", "+5000$", "NEXT", "bronce")]
	[InlineData(4, 0, "th", "+3000$", "REPEAT RALLY", null)]
	[InlineData(1, 1, "º", "+7000$", "SIGUIENTE", "plata")]
	[InlineData(3, 1, "º", "+3000$", "REPETIR RALLY", null)]
	public void RallyPrizesFollowThePlace(int place, int language, string suffix, string prize, string button, string cup)
	{
		using (var game = Fresh())
		{
			PlayerPrefs.SetInt("Idioma", language);
			PlayerPrefs.SetInt("FaseCamp", 6);
			game.Run("set choques.campeonato 2", "set trofeos.posicionc " + place, "set Finaltramo.nombre 1", "scene podiunusa");
			// Rally prizes by place are 10000, 7000 and 5000, then 3000 with no cup. Language 1
			// switches the suffix to º and the button texts. Only the top three set Rally to 1 and
			// keep FaseCamp at 6; lower places reset FaseCamp to 0 and offer a repeat, and in mode
			// 2 the click goes to m2.
			Assert.Equal(suffix + " " + prize + " " + button, game.Text("primer") + " " + game.Text("premio") + " " + game.Text("repetirrboton"));
			foreach (string c in new[] { "oro", "plata", "bronce" }) Assert.Equal(c == cup, game.Active(c));
			Assert.Equal(place < 3 ? 1 : 0, PlayerPrefs.GetInt("Rally"));
			Assert.Equal(place < 3 ? 6 : 0, PlayerPrefs.GetInt("FaseCamp"));
			Assert.Equal(language == 0 ? "Rally of USA" : "Rally de USA", game.Text("rallyn"));
			game.Run("click podiuns.SiguienteRal");
			Assert.Equal("m2", game.Scene);
		}
	}

	[Theory]
	[InlineData(1, "nd", "+15000$", "plata")]
	[InlineData(2, "rd", "+10000$", "bronce")]
	[InlineData(5, "th", "+7000$", null)]
	public void ChampionshipPrizesFollowTheFinalPlace(int final, string suffix, string prize, string cup)
	{
		using (var game = Fresh())
		{
			PlayerPrefs.SetInt("Final", final);
			game.Run("scene FINALPREMIO");
			// Final 1 is shown as 2 nd; prizes are 15000, 10000, then 7000 for sixth with no cup,
			// and the balance is compared with the prize alone.
			Assert.Equal((final + 1) + " " + suffix + " " + prize, game.Text("posnumF") + " " + game.Text("primerF") + " " + game.Text("premio2"));
			foreach (string c in new[] { "oro", "plata", "bronce" }) Assert.Equal(c == cup, game.Active(c));
			Assert.Equal(int.Parse(prize.Trim('+', '$')), PlayerPrefs.GetInt("monedas"));
		}
	}

	[Fact]
	public void TimeBoardsRankAndFormatTimes()
	{
		using (var game = Fresh("boards"))
		{
			game.Run("add arrays", "wait 0.1");
			// A board fed empty arrays shows 00:00:00 in every row.
			Assert.Equal("00:00:00 00:00:00 00:00:00", game.Text("posicions1") + " " + game.Text("posicions2") + " " + game.Text("posicions3"));
			game.Run("scene boards", "add records", "set records.records.xogador 500");
			// The 500 is sorted into the ascending list of ten, landing ninth.
			Assert.Equal("2, 3, 11, 14, 16, 20, 35, 120, 500, 1020", string.Join(", ", new[] { "posuno", "posdos", "postres", "poscuatro", "poscinco", "posseis", "possiete", "posocho", "nueve", "posdiez" }.Select(f => game.Get("records." + f))));
			game.Run("scene boards", "add records2", "set records2.records2.evvorio 12345", "set records2.records2.dalmero 11000", "set records2.records2.pridabex 13000", "enter records2 coche");
			// Names follow their times sorted ascending, the 11000 time first.
			Assert.Equal("dalmero evvorio pridabex", game.Text("posicions1") + " " + game.Text("posicions2") + " " + game.Text("posicions3"));
			// Rows carry two leading spaces, and gaps are measured from the fastest: 12345 - 11000
			// = 1345 gives +00:13:45.
			Assert.Equal("  01:50:00   02:03:45   02:10:00", game.Text("tempo1") + " " + game.Text("tempo2") + " " + game.Text("tempo3"));
			Assert.Equal("  +00:00:00   +00:13:45   +00:20:00", game.Text("tempodiff1") + " " + game.Text("tempodiff2") + " " + game.Text("tempodiff3"));
			game.Run("scene boards", "add quiengano", "set quiengano.quiengano.player 12345", "set quiengano.quiengano.oponente 6000", "click quiengano.CalcularMSC", "click quiengano.CalcularMSC2");
			// 12345 hundredths is 2 minutes (12000), 3 seconds (300) and 45 hundredths; 6000 is
			// exactly 01:00:00.
			Assert.Equal("02:03:45 01:00:00", game.Text("tiempo1") + " " + game.Text("tiempo2"));
			game.Run("add NewBehaviourScript", "set NewBehaviourScript.NewBehaviourScript.tiempo 12345", "add convertir", "set convertir.convertir.minutosC 1", "set convertir.convertir.segundosC 5", "set convertir.convertir.centesimasC 30");
			Assert.Equal("2 3 45", game.Get("NewBehaviourScript.minu") + " " + game.Get("NewBehaviourScript.seg2") + " " + game.Get("NewBehaviourScript.cente"));
			// convertir goes the other way: 1 × 6000 + 5 × 100 + 30 = 6530.
			Assert.Equal("6530", game.Get("convertir.sumaC"));
		}
	}
}
