/*
 * Runs scripts the scenes don't already hold by adding them with the player's `add` command inside
 * a Game, then reads their fields back as text through Game.Get. Numbers pulls the figures out of
 * that text, and Near compares them with a tolerance. Each test opens its own Game in a using
 * block, so Dispose checks Host.Errors and deletes the PlayerPrefs file. Statics outlive a Game,
 * so the tests that depend on them set them first (salidacheck) or save and restore them
 * (PlayerCar_Script.EngineTorque).
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// The checkpoint, the timeout, the camera and scenery scripts, put with `add`.
public class ExtrasTests
{
	// A name the scene table doesn't hold: an empty scene, so only the objects added here are there.
	const string Empty = "vacia";

	/// <summary>
	/// Returns every signed decimal in the shown text, in order. For "(3.00, 5.00, 0.00)" it gives
	/// [3, 5, 0].
	/// </summary>
	static float[] Numbers(string shown)
	{
		// The fraction is optional, so bare integers such as "90" match too. Parsing with the
		// invariant culture keeps the dot as the decimal mark on any machine locale.
		return Regex.Matches(shown, @"-?\d+(\.\d+)?").Cast<Match>().Select(m => float.Parse(m.Value, CultureInfo.InvariantCulture)).ToArray();
	}

	/// <summary>
	/// Fails unless the text holds exactly as many numbers as expected and each lies within
	/// tolerance of its counterpart. The shown text goes into each failure message so the actual
	/// value is visible.
	/// </summary>
	static void Near(string shown, float tolerance, params float[] expected)
	{
		float[] got = Numbers(shown);
		// The count is checked first so the loop below never indexes expected past its end.
		Assert.True(got.Length == expected.Length, shown);
		for (int i = 0; i < got.Length; i++) Assert.True(Math.Abs(got[i] - expected[i]) <= tolerance, shown + " vs " + string.Join(", ", expected));
	}

	[Fact]
	public void CheckpointShowsTheSplitAndTheTimeoutLosesTheRace()
	{
		// These salidacheck statics survive from any earlier Game, so the elapsed time starts at 0
		// and the countdown at 30 on every run.
		salidacheck.Tiempo = 0;
		salidacheck.contador = 30;
		using (var game = new Game("T1"))
		{
			// The clock held still, so the car crosses at the times set.
			game.Run("off tiempo", "add BoxCollider", "set BoxCollider.GameObject.name checkpoint", "off checkpoint",
				"add control checkpoint", "set checkpoint.control.minutosC 1", "set checkpoint.control.segundosC 5",
				"set checkpoint.control.centesimasC 30", "on checkpoint");
			// With minutosC 1, segundosC 5 and centesimasC 30 set while the checkpoint was off,
			// sumaC reads 6530 once it is turned back on.
			Assert.Equal("6530", game.Get("control.sumaC"));
			// Crossing at 6000 is 530 hundredths ahead of 6530, so cronodif shows it with a minus
			// sign as -00:05:30.
			game.Run("set tiempo.tiempo.centesimas2 6000", "enter checkpoint coche");
			Assert.Equal("-00:05:30", game.Get("cronodif.Text.text"));
			Assert.Equal("True", game.Get("cronodif.Text.enabled"));
			// The difference is still up at 4.9 seconds and gone by 5.1, so it hides about five
			// seconds after the crossing.
			game.Run("wait 4.9");
			Assert.Equal("True", game.Get("cronodif.Text.enabled"));
			game.Run("wait 0.2");
			Assert.Equal("False", game.Get("cronodif.Text.enabled"));
			// Crossing at 7000 is 470 hundredths behind 6530. The second crossing writes to
			// cronodif2 with a plus sign, and cronodif stays hidden.
			game.Run("set tiempo.tiempo.centesimas2 7000", "enter checkpoint coche");
			Assert.Equal("+00:04:70", game.Get("cronodif2.Text.text"));
			Assert.Equal("True", game.Get("cronodif2.Text.enabled"));
			Assert.Equal("False", game.Get("cronodif.Text.enabled"));

			// A separate object gets salidacheck, and its countdown from contador 30 shows in that
			// object's GUIText.
			game.Run("add GUIText", "add salidacheck GUIText");
			Assert.Equal("30", game.Get("GUIText.GUIText.text"));
			// After 0.5 s the count reads 29, after 25.5 s it reads 4 with the sound still off,
			// and after 26.5 s it reads 3 with the sound on.
			game.Run("wait 0.5");
			Assert.Equal("29", game.Get("GUIText.GUIText.text"));
			game.Run("wait 25");
			Assert.Equal("4", game.Get("GUIText.GUIText.text"));
			Assert.Equal("False", game.Get("sonido.AudioSource.enabled"));
			game.Run("wait 1");
			Assert.Equal("3", game.Get("GUIText.GUIText.text"));
			Assert.Equal("True", game.Get("sonido.AudioSource.enabled"));
			// At 28.5 s the stage is still loaded; by 29.5 s the race is lost and the PERDER scene
			// is up, with contador back at 30.
			game.Run("wait 2");
			Assert.Equal("T1", game.Scene);
			game.Run("wait 1");
			Assert.Equal("PERDER", game.Scene);
			Assert.Equal("30", game.Get("salidacheck.contador"));
		}
	}

	[Fact]
	public void CamerasFollowOrbitAndFaceAsTheCommentsSay()
	{
		// One empty scene serves all five scripts. CarCamAround and FollowTransform reload it with
		// `scene` to start clean, while SmoothFollow2D and billboard are added into the
		// FollowTransform scene.
		using (var game = new Game(Empty))
		{
			// SmoothFollow: 7 behind and 5 above the target's heading, 5 behind in view 1, camcapo's pose in view 2.
			game.Run("add Camera", "add SmoothFollow Camera", "set target.Transform.position 10,0,0",
				"set target.Transform.eulerAngles 0,90,0", "wait 5");
			// The target is at x 10 and faces 90 degrees about y. Seven back along that heading is
			// x 3, plus 5 up, after 5 seconds of easing.
			Near(game.Get("Camera.Transform.position"), 0.02f, 3, 5, 0);
			// A pitch of 35.54 degrees is atan(5/7), which looks down from 5 up and 7 back at the
			// target.
			Near(game.Get("Camera.Transform.eulerAngles"), 0.1f, 35.54f, 90, 0);
			game.Run("set Camera.SmoothFollow.cammas2 1", "wait 5");
			Near(game.Get("Camera.Transform.position"), 0.02f, 5, 5, 0);
			// View 2 takes camcapo's position and angles with no wait, unlike the eased views.
			game.Run("set camcapo.Transform.position 1,2,3", "set camcapo.Transform.eulerAngles 0,45,0", "set Camera.SmoothFollow.cammas2 2");
			Near(game.Get("Camera.Transform.position"), 0.001f, 1, 2, 3);
			Near(game.Get("Camera.Transform.eulerAngles"), 0.01f, 0, 45, 0);
			game.Run("set Camera.SmoothFollow.cammas2 0");

			// CarCamAround: circles 5 from the target, its angle from -45 down 30 a second, looking at its base.
			game.Run("scene " + Empty, "add Camera", "add CarCamAround Camera", "set target.Transform.position 0,1,0", "wait 2");
			float rot = Numbers(game.Get("Camera.CarCamAround.rot"))[0];
			Assert.Equal(2.04f, rot, 3);
			float[] p = Numbers(game.Get("Camera.Transform.position"));
			// atan2 of the negated x and z is the heading from the camera back to the target's
			// axis at x 0, z 0.
			float bearing = (float)(Math.Atan2(-p[0], -p[2]) * 180 / Math.PI);
			// The bearing must trail -45 - 30·rot by 0 to 3 degrees. At rot 2.04 that is -106.2.
			Assert.InRange(bearing - (-45 - 30 * rot), 0, 3);
			// The horizontal distance to the axis must stay in 4.9 to 5.05 while it circles.
			Assert.InRange(Math.Sqrt(p[0] * p[0] + p[2] * p[2]), 4.9, 5.05);
			float[] e = Numbers(game.Get("Camera.Transform.eulerAngles"));
			// Yaw equals the bearing wrapped into 0–360, so the camera faces the axis.
			Assert.Equal(Mathf.Repeat(bearing, 360), e[1], 1);
			// The pitch is atan of the camera's height over its horizontal distance, which aims it
			// at height 0 under the target rather than at the target's y of 1.
			Assert.Equal(Math.Atan2(p[1], Math.Sqrt(p[0] * p[0] + p[2] * p[2])) * 180 / Math.PI, e[0], 1);

			// FollowTransform copies the position, and the heading only with faceForward.
			game.Run("scene " + Empty, "add FollowTransform", "set targetTransform.Transform.position 1,2,3", "set targetTransform.Transform.eulerAngles 0,30,0");
			Near(game.Get("FollowTransform.Transform.position"), 0.001f, 1, 2, 3);
			// Position is copied at once, but the 30-degree heading is not while faceForward is
			// off.
			Near(game.Get("FollowTransform.Transform.eulerAngles"), 0.01f, 0, 0, 0);
			game.Run("set FollowTransform.FollowTransform.faceForward true");
			Near(game.Get("FollowTransform.Transform.eulerAngles"), 0.01f, 0, 30, 0);

			// SmoothFollow2D eases x and y in (about 60% after its 0.3 s) and keeps z.
			game.Run("add SmoothFollow2D", "set SmoothFollow2D.Transform.position 0,0,-10", "set target.Transform.position 4,2,7", "wait 0.3");
			float[] s = Numbers(game.Get("SmoothFollow2D.Transform.position"));
			// After 0.3 s, x must be 2.2 to 2.8 of the way to 4. y must be half of x, matching the
			// target's 4 to 2 ratio, and z keeps -10 instead of moving toward 7.
			Assert.InRange(s[0], 2.2, 2.8);
			Assert.Equal(s[0] / 2, s[1], 1);
			Assert.Equal(-10, s[2]);
			game.Run("wait 3");
			// Three more seconds settle x and y on the target, with z still -10.
			Near(game.Get("SmoothFollow2D.Transform.position"), 0.01f, 4, 2, -10);

			// billboard turns to the camera tagged camara.
			game.Run("add Camera", "set Camera.GameObject.tag camara", "set Camera.Transform.position 0,10,10", "add billboard");
			// A pitch of 315 is -45 wrapped into 0–360: the camera sits 10 up and 10 along z, so
			// the billboard looks 45 degrees upward.
			Near(game.Get("billboard.Transform.eulerAngles"), 0.01f, 315, 0, 0);
			game.Run("set Camera.Transform.position -10,0,0");
			// The forward vector is checked here rather than the angles, which sidesteps their
			// wrap. With the camera at -10,0,0 it points along -x.
			Near(game.Get("billboard.Transform.forward"), 0.001f, -1, 0, 0);
		}
	}

	// movimientocamara's two unlabelled buttons, pressed where they are drawn: up 10, down 10.
	[Fact]
	public void UnlabelledButtonsMoveTheCameraUpAndDown()
	{
		using (var game = new Game("T1"))
		{
			// Two presses at y 120 and one at y 240 are expected to net +10 +10 -10. The short
			// wait lets a frame pass before the read.
			game.Run("add movimientocamara Camera", "press @0,120", "press @0,120", "press @0,240", "wait 0.02");
			Assert.Equal(10, Numbers(game.Get("Camera.Transform.position"))[0]);
		}
	}

	[Fact]
	public void ObliqueNearPutsTheNearPlaneOnThePlane()
	{
		using (var game = new Game(Empty))
		{
			game.Run("add Camera", "set Camera.Transform.position 0,2,0", "add ObliqueNear Camera", "wait 0.1");
			Camera camera = Session.Named("Camera").GetComponent<Camera>();
			Assert.Contains("-3.476", game.Run("get Camera.Camera.projectionMatrix"));
			// Maps a world point to normalised device depth: into camera space, through the
			// projection, then divided by w. -1 is the near plane and 1 the far.
			Func<Vector3, float> depth = world =>
			{
				Vector3 v = camera.worldToCameraMatrix.MultiplyPoint(world);
				Vector4 clip = camera.projectionMatrix * new Vector4(v.x, v.y, v.z, 1);
				return clip.z / clip.w;
			};
			// Points of the plane y = 0 lie on the near plane; below it they are inside, above it clipped.
			Assert.Equal(-1, depth(new Vector3(0, 0, 10)), 3);
			// Points on y = 0 at 10 and at 40 deep both land on -1, so the near plane is that
			// plane, not a fixed distance from the camera.
			Assert.Equal(-1, depth(new Vector3(3, 0, 40)), 3);
			// A point just below the plane falls within the depth range, and one just above falls
			// in front of the near plane.
			Assert.InRange(depth(new Vector3(0, -1, 10)), -1, 1);
			Assert.True(depth(new Vector3(0, 1, 10)) < -1);
		}
	}

	[Fact]
	public void SceneryFollowsSpinsScrollsAndRolls()
	{
		using (var game = new Game(Empty))
		{
			// fummor moves at 3,1,4 under its Rigidbody. After a second, paisajerotatorio must sit
			// over its x and z while keeping its own height of 50.
			game.Run("add Rigidbody", "set Rigidbody.GameObject.name fummor", "add paisajerotatorio",
				"set paisajerotatorio.Transform.position 0,50,0", "set fummor.Rigidbody.velocity 3,1,4", "wait 1");
			float[] car = Numbers(game.Get("fummor.Transform.position"));
			Near(game.Get("paisajerotatorio.Transform.position"), 0.001f, car[0], 50, car[2]);

			game.Run("add Rotate", "set Rotate.Rotate.speed 0,90,0");
			// The start angle is read first, because a spin of 90 degrees a second is checked as a
			// difference after one second.
			float y = Numbers(game.Get("Rotate.Transform.eulerAngles"))[1];
			game.Run("wait 1");
			Near(game.Get("Rotate.Transform.eulerAngles"), 0.01f, 0, y + 90, 0);

			game.Run("add Renderer", "add SetScrollSpeed Renderer", "set Renderer.SetScrollSpeed.speed 2", "wait 1");
			// With speed 2 over the one-second wait, the timer is expected at 2.04.
			Near(game.Get("Renderer.SetScrollSpeed.timer"), 0.001f, 2.04f);
			game.Run("set Renderer.SetScrollSpeed.flipDirection true", "wait 0.5");
			// With flipDirection on, the material's _EnvTimer reads 1 to three decimals half a
			// second later.
			Assert.Equal(1, Session.Named("Renderer").GetComponent<Renderer>().material.GetFloat("_EnvTimer"), 3);

			// Tilting toward you pushes the unit ball along x; it turns 360 degrees about -z every pi travelled.
			game.Run("add BoxCollider", "add RollABall BoxCollider", "set BoxCollider.RollABall.speed 5000", "tilt 0 -1 0", "wait 1");
			// Speed 5000 and a tilt of -1 on y give 102 along x after a second. The x of 51
			// checked next is half of that, as from steady acceleration from rest.
			Near(game.Get("BoxCollider.Rigidbody.velocity"), 0.01f, 102, 0, 0);
			float x = Numbers(game.Get("BoxCollider.Transform.position"))[0];
			Assert.Equal(51, x, 2);
			// The roll about z is -x/π·360 wrapped into 0–360. At x 51 that is about -5844.2,
			// which wraps to about 275.8.
			Near(game.Get("BoxCollider.Transform.eulerAngles"), 0.05f, 0, 0, Mathf.Repeat(-x / Mathf.PI * 360, 360));
		}
	}

	[Fact]
	public void TriggersSetTheTorqueAndShowTheirSound()
	{
		// EngineTorque is static, so its value is saved here and put back after the Game closes.
		float torque = PlayerCar_Script.EngineTorque;
		using (var game = new Game(Empty))
		{
			// While coche is inside lados, an oponente entering and leaving doesn't undo the 100.
			game.Run("add lados", "enter lados coche", "enter lados oponente", "exit lados oponente");
			Assert.Equal("100", game.Get("PlayerCar_Script.EngineTorque"));
			// Once coche has left, oponente entering sets 500.
			game.Run("exit lados coche", "enter lados oponente");
			Assert.Equal("500", game.Get("PlayerCar_Script.EngineTorque"));

			// coche entering audio draws aTexture without playing. collider1 entering plays the
			// sound, and collider1 leaving removes the texture.
			game.Run("add audio", "enter audio coche");
			Assert.Equal("False", game.Get("audio.AudioSource.isPlaying"));
			Assert.Contains("Texture \"aTexture\"", game.Show());
			game.Run("exit audio coche", "enter audio collider1");
			Assert.Equal("True", game.Get("audio.AudioSource.isPlaying"));
			game.Run("exit audio collider1");
			Assert.DoesNotContain("aTexture", game.Show());
		}
		PlayerCar_Script.EngineTorque = torque;
	}
}
