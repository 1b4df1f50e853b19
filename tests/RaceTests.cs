/*
 * Loads a stage through Race, which sets the static mode choques.campeonato and car
 * eligeCar.selecCoche before the Game exists. Race also writes Controles into the Game's fresh
 * prefs file before the stage scene loads. Most tests wait out the 4-second countdown, then drive
 * the car with rpm, velocity, touch and tilt commands. They read WheelCollider values directly, or
 * fields as text through Get and F. Tests that depend on piezas statics reset them first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// The stage: start and clock, driving, pace notes, damage and the pause menu.
public class RaceTests
{
	/// A stage in that mode and control layout, with the first car chosen.
	static Game Race(int mode = 0, int layout = 0, string stage = "T1")
	{
		// Mode and car are statics, so they are set before loading. Controles needs the Game's
		// prefs file, so it is written after the Game is made but before `scene`.
		choques.campeonato = mode;
		eligeCar.selecCoche = 0;
		var game = new Game();
		PlayerPrefs.SetInt("Controles", layout);
		game.Run("scene " + stage);
		return game;
	}

	static WheelCollider Wheel(string name) { return Session.Named(name).GetComponent<WheelCollider>(); }
	/// <summary>
	/// The invariant culture parses a dot decimal whatever the machine's locale.
	/// </summary>
	static float F(Game game, string path) { return float.Parse(game.Get(path), System.Globalization.CultureInfo.InvariantCulture); }
	static bool Drew(string text) { return Host.Drawn.Contains(text); }

	[Fact]
	public void CountdownFreesTheCarAndStartsTheClockAndTheDialsFollowTheCar()
	{
		using (var game = Race())
		{
			// The countdown labels are drawn at 360,240: 4 at once, then 3, 2 and 1 a second
			// apart, with the car held (salida True) through each.
			Assert.Contains("Label \"4\" at 360,240", Host.Drawn);
			foreach (string n in new[] { "3", "2", "1" })
			{
				game.Run("wait 1");
				Assert.Contains("Label \"" + n + "\" at 360,240", Host.Drawn);
				Assert.Equal("True", game.Get("controldecoche.salida"));
			}
			// The fourth second frees the car and the wheels and hides salida.
			game.Run("wait 1");
			Assert.Equal("False", game.Get("controldecoche.salida"));
			Assert.Equal("False", game.Get("controlRuedas.salida2"));
			Assert.False(game.Active("salida"));
			// The clock's timer starts the frame after the last tick, and the text is written
			// before that frame's ticks: 296 hundredths shown three seconds later.
			game.Run("wait 3");
			Assert.Equal("00:02:96", game.Text("crono"));

			// A velocity of 25 along z shows 100 on txt and first gear after two short frames.
			game.Run("set DELTAFINAL.Rigidbody.velocity 0,0,25", "wait 0.04");
			Assert.Equal("100", game.Text("txt"));
			Assert.Equal("1", game.Text("marchas"));
			// Negative rpm on rueda1 and rueda2 shows R.
			game.Run("set rueda1.WheelCollider.rpm -10", "set rueda2.WheelCollider.rpm -10", "wait 0.04");
			Assert.Equal("R", game.Text("marchas"));
		}
	}

	[Fact]
	public void RevNeedleFollowsTheRevsAndJittersAtTheLimiter()
	{
		using (var game = Race())
		{
			game.Run("wait 4", "set rueda1.WheelCollider.rpm 100", "set rueda2.WheelCollider.rpm 100", "wait 0.1");
			// 100 rpm x 4.31 = 431 engine rpm, pitch 0.4155, 83 on the dial.
			Assert.Equal("83", game.Get("cuentarevoluciones.contador"));
			// The needle turns by minus the dial value, so 83 appears as 360 - 83 = 277 about z.
			Assert.Equal(360 - 83, Session.Named("cuentarevoluciones").transform.eulerAngles.z, 1);
			// At 600 rpm with the gas held, readings from the fourth on must stay within 260–273,
			// jittering rather than settling; the first three are left out while it climbs.
			game.Run("set rueda1.WheelCollider.rpm 600", "set rueda2.WheelCollider.rpm 600");
			for (int i = 0; i < 20; i++)
			{
				game.Run("touch Acelera2 Stationary");
				int c = int.Parse(game.Get("cuentarevoluciones.contador"));
				if (i > 2) Assert.InRange(c, 260, 273);
			}
		}
	}

	[Fact]
	public void CountdownWaitsForCubosalidaInMultiplayer()
	{
		using (var game = Race(mode: 4))
		{
			// In mode 4 the timer stays at 4 and canvass stays hidden until cubosalida is turned
			// off. Four more seconds then free the car.
			game.Run("wait 5");
			Assert.Equal("4", game.Get("salida.timer"));
			Assert.False(game.Active("canvass"));
			game.Run("off cubosalida", "wait 4");
			Assert.Equal("False", game.Get("controldecoche.salida"));
		}
	}

	[Fact]
	public void ButtonsDriveSteerBrakeAndReleaseAndTiltSteers()
	{
		using (var game = Race())
		{
			Assert.Equal("(100.00, 0.00, 50.00)", game.Get("DELTAFINAL.Transform.position"));
			// Gas on the buttons layout gives 500/4.31, about 116.009, on rueda1 and rueda4 alike.
			// Releasing it drops the torque to 0.
			game.Run("wait 4", "touch Acelera2 Stationary");
			Assert.Equal(500 / 4.31f, Wheel("rueda1").motorTorque, 3);
			Assert.Equal(500 / 4.31f, Wheel("rueda4").motorTorque, 3);
			game.Run("touch Acelera2 Ended");
			Assert.Equal(0, Wheel("rueda1").motorTorque);
			game.Run("touch fdere Stationary");
			Assert.Equal(25, Wheel("rueda1").steerAngle);
			game.Run("touch fdere Ended");
			Assert.Equal(0, Wheel("rueda1").steerAngle);
			// At 0 rpm the brake reverses; turning, it brakes.
			game.Run("touch Atras2 Stationary");
			Assert.Equal("-1", game.Get("controldecoche.motorInput"));
			// With rueda1 and rueda2 at 100 rpm, the same button brakes at 100. Releasing it
			// leaves 5.
			game.Run("set rueda1.WheelCollider.rpm 100", "set rueda2.WheelCollider.rpm 100", "touch Atras2 Stationary");
			Assert.Equal(100, Wheel("rueda1").brakeTorque);
			game.Run("touch Atras2 Ended");
			Assert.Equal(5, Wheel("rueda1").brakeTorque);
			// The handbrake frman2 puts 205 on rueda3 and drops its sideways stiffness to 0.001.
			game.Run("touch frman2 Stationary");
			Assert.Equal(205, Wheel("rueda3").brakeTorque);
			Assert.Equal(0.001f, Wheel("rueda3").sidewaysFriction.stiffness);
			game.Run("touch frman2 Ended");
			Assert.Equal(5, Wheel("rueda3").brakeTorque);
		}
		using (var game = Race(layout: 1))
		{
			Assert.False(game.Active("pedales2"));
			// The tilt layout hides pedales2, and a tilt of 0.6,0,-0.8 steers rueda2 15 degrees.
			game.Run("wait 4", "tilt 0.6 0 -0.8");
			Assert.Equal(15, Wheel("rueda2").steerAngle, 3);
		}
	}

	[Theory]
	[InlineData(0, 0, 0, "DELTAFINAL")]
	[InlineData(0, 9, 3, "POLOFINAL")]
	[InlineData(1, 9, 3, "MINIFINAL")]
	public void TheChosenCarIsLoaded(int mode, int chosen, int championshipCar, string car)
	{
		choques.campeonato = mode;
		eligeCar.selecCoche = chosen;
		using (var game = new Game())
		{
			PlayerPrefs.SetInt("CocheCamp", championshipCar);
			game.Run("scene T2");
			// In mode 0, selecCoche picks the car (0 gives DELTAFINAL and 9 gives POLOFINAL). In
			// mode 1, CocheCamp picks it instead (3 gives MINIFINAL). Exactly one object tagged
			// coche must exist.
			Assert.Equal(new[] { car }, Host.Objects.Where(o => o.tag == "coche").Select(o => o.name).ToArray());
		}
	}

	[Theory]
	[InlineData(300, 0)]
	[InlineData(700, 2)]
	[InlineData(1200, 3)]
	[InlineData(2000, 5)]
	public void GearsShiftUpAndDownOnTheWheelsRpm(int rpm, int gear)
	{
		using (var game = Race())
		{
			game.Run("wait 4");
			// All four wheels go to 1200 first, which puts the car in gear 3. The second rpm then
			// has to shift it down (300 to 0, 700 to 2) or up (2000 to 5) within two short frames.
			foreach (string w in new[] { "rueda1", "rueda2", "rueda3", "rueda4" }) game.Run("set " + w + ".WheelCollider.rpm 1200");
			Assert.Equal("3", game.Get("DELTAFINAL.controldecoche.CurrentGear"));
			foreach (string w in new[] { "rueda1", "rueda2", "rueda3", "rueda4" }) game.Run("set " + w + ".WheelCollider.rpm " + rpm);
			game.Run("wait 0.04");
			Assert.Equal(gear.ToString(), game.Get("DELTAFINAL.controldecoche.CurrentGear"));
		}
	}

	[Theory]
	[InlineData(0, 0, 0, 0, 500 / 4.31f)]
	[InlineData(0, 0, 30, 20, 450 / 4.31f)]
	[InlineData(1200, 25, 30, 20, (500 - 30 - 180) / 1.41f)]
	public void TorqueFollowsGearDamageAndSpeed(int rpm, float velocity, int engine, int aero, float torque)
	{
		using (var game = Race())
		{
			game.Run("wait 4", "set DELTAFINAL.controldecoche.falloM " + engine, "set DELTAFINAL.controldecoche.falloA " + aero);
			foreach (string w in new[] { "rueda1", "rueda2", "rueda3", "rueda4" }) game.Run("set " + w + ".WheelCollider.rpm " + rpm);
			game.Run("set DELTAFINAL.Rigidbody.velocity 0,0," + velocity, "touch Acelera2 Stationary", "touch Acelera2 Stationary");
			// At 0 rpm and speed 0, falloM 30 and falloA 20 cut the 500 to 450. At 1200 rpm and
			// speed 25, the expected cut is 30 + 180, over 1.41.
			Assert.Equal(torque, Wheel("rueda2").motorTorque, 2);
		}
	}

	[Theory]
	[InlineData(false, 0, 0)]
	[InlineData(true, 0, 1)]
	[InlineData(true, 1.125f, 1)]
	[InlineData(true, 25, 0.015f - 0.004f)]
	public void GripFallsWithSpeedInBands(bool started, float velocity, float grip)
	{
		using (var game = Race())
		{
			if (started) game.Run("wait 4.1");
			game.Run("set DELTAFINAL.Rigidbody.velocity 0,0," + velocity, "wait 0.06");
			// Before the start the stiffness is 0. Once started it is 1 standing or at 1.125, and
			// 0.011 at 25.
			Assert.Equal(grip, Wheel("rueda1").sidewaysFriction.stiffness, 5);
		}
	}

	[Fact]
	public void OlderCarDrivesOnTiltAndTouches()
	{
		using (var game = Race(layout: 1))
		{
			// The car is turned off while PlayerCar_Script and its three GearRatio values are
			// added, then turned back on.
			game.Run("off DELTAFINAL", "add PlayerCar_Script DELTAFINAL", "set DELTAFINAL.PlayerCar_Script.GearRatio 4.31,2.71,1.88", "on DELTAFINAL");
			// No handbrake before it is touched; the control's own fields are placed apart.
			game.Run("set frenomano.Transform.localScale 0.1,0.1,1", "set frenomano.Transform.position 0.5,0.5,0");
			Assert.Equal(0, Wheel("BackLeftWheel").brakeTorque);
			// A forward tilt with gas on Acelera gives 550/4.31 on FrontLeftWheel.
			game.Run("tilt 0 0 -1", "touch Acelera Began");
			Assert.Equal(550 / 4.31f, Wheel("FrontLeftWheel").motorTorque, 2);
			// A finger lifted off the controls leaves the gas and the handbrake held.
			game.Run("touch frenomano Began", "touch posicionSalida Ended");
			Assert.Equal(550 / 4.31f, Wheel("FrontLeftWheel").motorTorque, 2);
			Assert.Equal(1000, Wheel("BackLeftWheel").brakeTorque);
			game.Run("touch frenomano Ended");
			Assert.Equal(0, Wheel("BackLeftWheel").brakeTorque);
			// Lifting off the gas brakes until it is pressed again.
			game.Run("touch Acelera Ended");
			// Lifting off the gas puts 300 of brake on FrontLeftWheel, and touching the gas again
			// clears it.
			Assert.Equal(300, Wheel("FrontLeftWheel").brakeTorque);
			game.Run("touch Acelera Began");
			Assert.Equal(0, Wheel("FrontLeftWheel").brakeTorque);
			// The brake reaches the wheels while moving.
			game.Run("set FrontLeftWheel.WheelCollider.rpm 600", "set FrontRightWheel.WheelCollider.rpm 600", "touch Atras Began");
			// With the front wheels at 600 rpm, Atras brakes the front and back wheels at 200
			// each.
			Assert.Equal(200, Wheel("FrontLeftWheel").brakeTorque);
			Assert.Equal(200, Wheel("BackLeftWheel").brakeTorque);
			game.Run("set rueda1.WheelCollider.rpm 100", "set rueda2.WheelCollider.rpm 100", "set FrontLeftWheel.WheelCollider.rpm 600", "set FrontRightWheel.WheelCollider.rpm 600", "set BackLeftWheel.WheelCollider.rpm 600");
			Assert.Equal("1", game.Get("PlayerCar_Script.CurrentGear"));
			// In gear 1, rotacion is 100/2 (integer 50) times 2.71, which is 135.5.
			Assert.Equal(100 / 2 * 2.71f, F(game, "PlayerCar_Script.rotacion"), 2);
			Assert.Contains("Label \"gear2\" at 100,50", Host.Drawn);
		}
	}

	[Fact]
	public void NoteShowsPlaysMovesTheBarAndAutobrakes()
	{
		using (var game = Race())
		{
			// Axudas turns autobrake on first. At 5 along z, nota1 draws its texture, plays, sets
			// the slider to 1 and brakes rueda1 at 100.
			game.Run("wait 4", "click PausaX.Axudas", "set DELTAFINAL.Rigidbody.velocity 0,0,5", "wait 0.04", "enter nota1 coche");
			Assert.Contains("Texture \"aTexture\" at 363,0", Host.Drawn);
			Assert.Equal("True", game.Get("nota1.AudioSource.isPlaying"));
			Assert.Equal("1", game.Get("slider.Slider.value"));
			Assert.Equal(100, Wheel("rueda1").brakeTorque);
			// The texture is gone by 1.5 s, and autobrake is back to 0 by 3 s.
			game.Run("wait 1.5");
			Assert.DoesNotContain("Texture \"aTexture\" at 363,0", Host.Drawn);
			game.Run("wait 1.5");
			Assert.Equal("0", game.Get("controldecoche.frenoautomatico"));
			// An oponente entering nota2 is counted in contnotas2 instead.
			game.Run("enter nota2 oponente");
			Assert.Equal("1", game.Get("instanciarprefab.contnotas2"));
		}
	}

	// The second entry into the same note is the pass back through it: the bar goes back to where it
	// was, the warning shows until the car faces forward again, and the reverse heading is taken.
	[Fact]
	public void TheSecondPassIsThePassBack()
	{
		using (var game = Race())
		{
			game.Run("wait 4", "set DELTAFINAL.Transform.eulerAngles 0,90,0", "enter nota3 coche");
			Assert.Equal("1", game.Get("instanciarprefab.contnotas"));
			Assert.Equal("False", game.Get("instanciarprefab.texturai"));
			Assert.Equal("True", game.Get("nota3.AudioSource.isPlaying"));
			// The clip ends; the car turns and goes back through the note.
			game.Run("set nota3.AudioSource.isPlaying false", "set DELTAFINAL.Transform.eulerAngles 0,270,0", "enter nota3 coche");
			Assert.Equal("0", game.Get("instanciarprefab.contnotas"));
			Assert.Equal("True", game.Get("instanciarprefab.texturai"));
			Assert.Equal("False", game.Get("nota3.AudioSource.isPlaying"));
			// anguloC takes the heading of the pass back, 270, and the warning clears once the car
			// faces 90 again.
			Assert.Equal("270", game.Get("DELTAFINAL.controldecoche.anguloC"));
			game.Run("set DELTAFINAL.Transform.eulerAngles 0,90,0");
			Assert.Equal("False", game.Get("instanciarprefab.texturai"));
			game.Run("enter nota3 coche");
			Assert.Equal("1", game.Get("instanciarprefab.contnotas"));
			Assert.Equal("True", game.Get("nota3.AudioSource.isPlaying"));
			// Back at heading 5, a small turn across 0/360 keeps the warning; turned round, it clears.
			game.Run("set nota3.AudioSource.isPlaying false", "set DELTAFINAL.Transform.eulerAngles 0,5,0", "enter nota3 coche", "set DELTAFINAL.Transform.eulerAngles 0,350,0");
			Assert.Equal("True", game.Get("instanciarprefab.texturai"));
			game.Run("set DELTAFINAL.Transform.eulerAngles 0,180,0");
			Assert.Equal("False", game.Get("instanciarprefab.texturai"));
		}
	}

	[Fact]
	public void NotesOffSilencesTheNote()
	{
		using (var game = Race())
		{
			// NoCopi relabels copiloto and keeps nota1 from playing.
			game.Run("click Pedaleracontrol.NoCopi", "enter nota1 coche");
			Assert.Equal("NOTES OFF", game.Text("copiloto"));
			Assert.Equal("False", game.Get("nota1.AudioSource.isPlaying"));
		}
	}

	[Fact]
	public void HardHitOnTheBonnetDetachesItWithSmokeAndFaults()
	{
		using (var game = Race())
		{
			Assert.False(game.Active("Slip"));
			// A speed of 12.5 into muro on cap shows Slip, unparents cap and sets faults 35, 5 and
			// 15.
			game.Run("wait 4", "set DELTAFINAL.Rigidbody.velocity 0,0,12.5", "wait 0.04", "enter cap muro");
			Assert.True(game.Active("Slip"));
			Assert.Equal("null", game.Get("cap.Transform.parent"));
			Assert.Equal("35 5 15", game.Get("controldecoche.falloM") + " " + game.Get("controldecoche.falloA") + " " + game.Get("controldecoche.falloE"));
			game.Run("touch Acelera2 Stationary");
			// The gas then gives (500 - 35 - 5)/4.31, so falloE plays no part in the torque.
			Assert.Equal((500 - 35 - 5) / 4.31f, Wheel("rueda1").motorTorque, 2);
		}
	}

	[Theory]
	[InlineData(0, "ale", 12.5f, "5 15 0 0 1")]
	[InlineData(0, "dD", 12.5f, "5 15 0 0 1")]
	[InlineData(1, "dT", 12.5f, "5 15 0 15 1")]
	[InlineData(0, "dT", 12, "5 0 0 0 0")]
	[InlineData(4, "cap", 12.5f, "5 0 0 0 0")]
	public void DamagePerPartAndMode(int mode, string part, float velocity, string faults)
	{
		// piezas statics carry over between Games, so they are cleared before each row.
		piezas.ale = piezas.dD = piezas.cap = piezas.dT = 0;
		using (var game = Race(mode))
		{
			game.Run("wait 4", "set DELTAFINAL.Rigidbody.velocity 0,0," + velocity, "wait 0.04", "enter " + part + " muro");
			string[] f = { "falloM", "falloA", "falloE", "falloR" };
			Assert.Equal(faults, string.Join(" ", f.Select(x => game.Get("controldecoche." + x))) + " " + game.Get("piezas." + part));
			// A speed of 12 leaves the part attached and 12.5 detaches it, in every row including
			// mode 4, whose cap row adds no faults or count.
			Assert.Equal(velocity >= 12.5f, game.Get(part + ".Transform.parent") == "null");
			// lucesfalso turns False only when dT is counted as broken.
			Assert.Equal(!(part == "dT" && faults.EndsWith("1")), game.Get("controldecoche.lucesfalso") == "True");
		}
	}

	[Theory]
	[InlineData(0, "T2", 1, 1, true)]
	[InlineData(1, "T2", 1, 0, false)]
	[InlineData(1, "T2", 0, 1, true)]
	[InlineData(2, "T2", 0, 1, false)]
	[InlineData(2, "T1", 0, 1, true)]
	public void PartsShowFromTheDamageOfTheMode(int mode, string stage, int saved, int carried, bool shown)
	{
		// Each row sets the carried static, the saved DDs and the mode before the stage loads. In
		// mode 1 the renderer follows the carried value, not DDs. In mode 2 the same inputs show
		// it on T1 but hide it on T2.
		piezas.primertramo = false;
		piezas.dD = carried;
		choques.campeonato = mode;
		eligeCar.selecCoche = 0;
		using (var game = new Game())
		{
			PlayerPrefs.SetInt("DDs", saved);
			game.Run("scene " + stage);
			Assert.Equal(shown, Session.Named("dD").renderer.enabled);
		}
	}

	[Fact]
	public void SeparatedPieceComesOffAbove20()
	{
		using (var game = Race())
		{
			// A hit at 20 keeps ale attached. At 21 it comes off and logs "kie", so the limit is
			// strictly above 20.
			game.Run("add separar2 DELTAFINAL", "set DELTAFINAL.separar2.pieza ale", "set DELTAFINAL.Rigidbody.velocity 0,0,20", "hit DELTAFINAL");
			Assert.Equal("DELTAFINAL", game.Get("ale.Transform.parent"));
			game.Run("set DELTAFINAL.Rigidbody.velocity 0,0,21", "hit DELTAFINAL");
			Assert.Equal("null", game.Get("ale.Transform.parent"));
			Assert.Contains("log kie", Host.Log);
		}
	}

	[Fact]
	public void PauseMenuFreezesCyclesCamerasTogglesAndLeaves()
	{
		using (var game = Race())
		{
			game.Run("wait 4", "click PausaX.ActivarPausa", "wait 1");
			Assert.True(game.Active("menupausa"));
			// The dials are hidden under the menu.
			Assert.DoesNotContain("\n  txt \"", game.Show());
			Assert.DoesNotContain("\n  marchas \"", game.Show());
			Assert.Equal("False False", game.Get("cuentarevoluciones.Image.enabled") + " " + game.Get("esfera.Image.enabled"));
			// crono stays at 00:00:00 through a paused second and reads 00:01:00 a second after
			// Continuar.
			Assert.Equal("00:00:00", game.Text("crono"));
			game.Run("click PausaX.Continuar", "wait 1");
			Assert.Equal("00:01:00", game.Text("crono"));
			Assert.Contains("\n  txt \"", game.Show());
			Assert.Equal("True", game.Get("cuentarevoluciones.Image.enabled"));

			// CambiarCamaramas cycles distance 7, then 5, then camcapo's pose (saved as Camara2
			// 2), then 7 again.
			Assert.Equal("7", game.Get("Camera.SmoothFollow.distance"));
			game.Run("click PausaX.CambiarCamaramas");
			Assert.Equal("5", game.Get("Camera.SmoothFollow.distance"));
			game.Run("click PausaX.CambiarCamaramas");
			Assert.Equal(game.Get("camcapo.Transform.position"), game.Get("Camera.Transform.position"));
			Assert.Equal(2, PlayerPrefs.GetInt("Camara2"));
			game.Run("click PausaX.CambiarCamaramas");
			Assert.Equal("7", game.Get("Camera.SmoothFollow.distance"));

			game.Run("click PausaX.Axudas");
			Assert.Equal("AUTOBRAKE ON", game.Text("axudass"));
			// Idiomamais switches the pause labels to their other language, keeping the autobrake
			// state.
			game.Run("click PausaX.Idiomamais");
			Assert.Equal("ESPAÑOL AUTOFRENO SI SALIR", game.Text("idiomab") + " " + game.Text("axudass") + " " + game.Text("salir"));
			game.Run("click PausaX.Reparati");
			Assert.Equal("reparaciones", game.Scene);
		}
		using (var game = Race())
		{
			// RestartLevel before the start goes to loading.
			game.Run("click PausaX.RestartLevel");
			Assert.Equal("loading", game.Scene);
		}
	}

	[Theory]
	[InlineData(0, true, "m1")]
	[InlineData(1, true, "m1")]
	[InlineData(2, true, "m1")]
	[InlineData(4, false, "T1")]
	public void PauseFreezesAndExitLeavesPerMode(int mode, bool frozen, string exit)
	{
		using (var game = Race(mode))
		{
			game.Run("click PausaX.ActivarPausa");
			// Modes 0 to 2 freeze time and audio on pause. Mode 4 keeps time running and exits to
			// T1 rather than m1. Every row leaves timeScale at 1 after the exit.
			Assert.Equal(frozen ? 0 : 1, Time.timeScale);
			Assert.Equal(frozen, AudioListener.pause);
			game.Run("click PausaX.ExitMenu");
			Assert.Equal(exit, game.Scene);
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Theory]
	[InlineData(0, "HANDBRAKE LEFT RIGHT GAS BRAKE")]
	[InlineData(1, "HANDBRAKE GAS BRAKE HANDBRAKE GAS")]
	public void ControlEditorCyclesTheLayoutsControls(int layout, string cycle)
	{
		using (var game = Race(layout: layout))
		{
			Assert.Equal("BRAKE", game.Text("texto"));
			// seen is lazy: string.Join drives the five clicks, each followed by a read, so
			// enumerating it twice would click ten times. The tilt layout's cycle repeats after
			// three.
			var seen = Enumerable.Range(0, 5).Select(_ => { game.Run("click Pedaleracontrol.CambiarBoton"); return game.Text("texto"); });
			Assert.Equal(cycle, string.Join(" ", seen));
		}
	}

	[Fact]
	public void ControlEditorMovesSizesResetsAndTheNextRaceUsesTheSavedPlaces()
	{
		using (var game = Race())
		{
			game.Run("click PausaX.ActivarPausa", "click PausaX.Controles2");
			Assert.True(game.Active("pedalera"));
			Assert.False(game.Active("menupausa"));
			// The editor opens on the handbrake (frman2 in the buttons layout).
			Assert.Equal("HANDBRAKE", game.Text("texto"));
			const string control = "frman2";
			// Originales restores the places, then Arriba, Derecha twice and Mass leave frman2 at
			// x 0.79 with scale x 0.01.
			game.Run("click Pedaleracontrol.Originales", "click Pedaleracontrol.Arriba", "click Pedaleracontrol.Derecha", "click Pedaleracontrol.Derecha", "click Pedaleracontrol.Mass");
			Vector3 p = Session.Named(control).transform.position;
			Assert.Equal(0.79f, p.x, 4);
			Assert.Equal(0.01f, Session.Named(control).transform.localScale.x, 4);
			// Qitar returns to menupausa and marks ControlesMOdificados2 as 1.
			game.Run("click Pedaleracontrol.Qitar");
			Assert.True(game.Active("menupausa"));
			Assert.Equal(1, PlayerPrefs.GetInt("ControlesMOdificados2"));
			// Reloading T1 in the same Game keeps its prefs file, so frman2 comes back at the
			// saved place and size.
			game.Run("scene T1");
			Assert.Equal(p.x, Session.Named(control).transform.position.x, 4);
			Assert.Equal(p.y, Session.Named(control).transform.position.y, 4);
			Assert.Equal(0.01f, Session.Named(control).transform.localScale.x, 4);
		}
	}

	[Fact]
	public void OlderPauseStopsTimeAndSwitchesItsCameras()
	{
		using (var game = Race())
		{
			// Pausa is added to the stage. P stops time, CAM3 switches from cam to cam3, and
			// RESUME sets timeScale back to 1.
			game.Run("add Pausa", "press P");
			Assert.Equal(0, Time.timeScale);
			game.Run("press CAM3");
			var pausa = (Pausa)Session.Script("Pausa");
			Assert.False(pausa.cam.enabled);
			Assert.True(pausa.cam3.enabled);
			game.Run("press RESUME");
			Assert.Equal(1, Time.timeScale);
		}
	}
}
