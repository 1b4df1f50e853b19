/*
 * Runs the start screens: the CREDITOS splash timing into m1, m1's loading image giving way to
 * menu1, the credits round trip, and the choques.campeonato mode value that the Rally and continue
 * buttons set.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void SplashLoadsTheMenuWhichHoldsItsLoadingImage()
	{
		using (var game = new Game("CREDITOS"))
		{
			// The splash is still up at 2.4 s, and m1 is up by 2.6 s.
			game.Run("wait 2.4");
			Assert.Equal("CREDITOS", game.Scene);
			game.Run("wait 0.2");
			Assert.Equal("m1", game.Scene);
			Assert.True(game.Active("imagencargar"));
			Assert.False(game.Active("menu1"));
			// By 13.2 s after start, imagencargar is hidden and menu1 shows.
			game.Run("wait 10.6");
			Assert.False(game.Active("imagencargar"));
			Assert.True(game.Active("menu1"));
			game.Run("click creditos.Creditoson");
			Assert.Equal("CREDITOS", game.Scene);
			game.Run("click creditos.Continuarcredosf");
			Assert.Equal("m1", game.Scene);
		}
	}

	[Fact]
	public void PlayOpensModesAndSetsTheModeForTheCarChoice()
	{
		using (var game = new Game("m1"))
		{
			Assert.Equal("PLAY", game.Text("play"));
			game.Run("click MENUINICIO.Inicio");
			Assert.True(game.Active("menu3"));
			game.Run("click MENUINICIO.Rally");
			Assert.Equal("m2", game.Scene);
			Assert.Equal("2", game.Get("choques.campeonato"));
		}
	}

	[Theory]
	[InlineData(0, "m2")]
	[InlineData(7, "loading")]
	public void ContinuingTheChampionshipGoesByItsPhase(int phase, string scene)
	{
		using (var game = new Game())
		{
			// FaseCamp is written before m1 loads. Phase 0 continues to m2 and phase 7 to loading,
			// both with campeonato 1.
			PlayerPrefs.SetInt("FaseCamp", phase);
			game.Run("scene m1", "click MENUINICIO.ContiCampe");
			Assert.Equal(scene, game.Scene);
			Assert.Equal("1", game.Get("choques.campeonato"));
		}
	}
}
