/*
 * Checks the match's menus, meters, timer, contacts, cameras and minimap through typed commands.
 * Contact is made by placing a new tagged object with a sphere collider on the player's position.
 * That object is never removed, so its effect lasts for the rest of the test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTests
{
	static PlayerWalk player { get { return Game.Get<PlayerWalk>("Animal"); } }

	static GameObject touching(string tag)
	{
		// The sphere collider and the player's position make the contact start on the next frame.
		GameObject other = new GameObject("touching", typeof(SphereCollider));
		other.tag = tag;
		other.transform.position = GameObject.Find("Animal").transform.position;
		return other;
	}

	[Fact]
	public void MenuPlaysSavedMusicAndPausesResumesRestartsAndGoesHome()
	{
		Game.Start("Splash");
		// Music is switched on before play is pressed; the short wait lets Main load.
		Game.Do("click title OnMusicPress", "click title OnPlayPress", "wait 0.05");
		Assert.True(Game.Get<AudioSource>("music").isPlaying);
		// Pausing sets the time scale to 0 and shows the pause canvas; playing sets it back to 1
		// and hides the canvas.
		Game.Do("click menu onpauseClick");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Get<Canvas>("pause").enabled);
		Game.Do("click menu onPlayClick");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.Get<Canvas>("pause").enabled);
		GameObject animal = GameObject.Find("Animal");
		// Restarting from a paused game loads a fresh Main, with a new player object and the time
		// scale back at 1.
		Game.Do("click menu onpauseClick", "click menu onRestartClick", "wait 0.02");
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.NotSame(animal, GameObject.Find("Animal"));
		Assert.Equal(1, Time.timeScale);
		Game.Do("click menu onHomeClick", "wait 0.02");
		Assert.Equal("Splash", Application.loadedLevelName);
	}

	[Fact]
	public void MatchMusicStaysOffUnlessSwitchedOn()
	{
		// Game.Start deletes saved values, so the music is off by default.
		Game.Start("Main");
		Assert.False(Game.Get<AudioSource>("music").isPlaying);
	}

	[Fact]
	public void TimerCountsDownThreeMinutesAsMinutesAndSeconds()
	{
		Game.Start("Main");
		// The first frame already shows 2:59 of the three minutes, and five seconds later the
		// timer shows 2:54.
		Assert.Equal("2:59", Game.Get<Text>("timer").text);
		Game.Do("wait 5");
		Assert.Equal("2:54", Game.Get<Text>("timer").text);
	}

	[Fact]
	public void MetersDrainRegenerateStarveAndDeathRestarts()
	{
		Game.Start("Main");
		player.animaHealth = 5000;
		// From health 5000, one second raises the red bar to 0.53. The yellow food bar is expected
		// at (5000 - 0.7 × 61) / 5000, about 0.991.
		Game.Do("wait 1");
		Assert.Equal(0.53f, Game.Get<Scrollbar>("redScrollbar").size, 3);
		Assert.Equal((5000 - 0.7f * 61) / 5000, Game.Get<Scrollbar>("yellowScrollbar").size, 3);
		// With no food, the next second takes the red bar from 0.53 down to 0.518.
		player.meater = 0;
		Game.Do("wait 1");
		Assert.Equal(0.518f, Game.Get<Scrollbar>("redScrollbar").size, 3);
		GameObject animal = GameObject.Find("Animal");
		// Health at zero reloads Main within 0.05 seconds, with a new player and a full red bar.
		player.animaHealth = 0;
		Game.Do("wait 0.05");
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.NotSame(animal, GameObject.Find("Animal"));
		Assert.Equal(1, Game.Get<Scrollbar>("redScrollbar").size);
	}

	[Fact]
	public void RunPlaysTheRunClipDrainsStaminaAndSpeedsTheCubs()
	{
		Game.Start("Main");
		// The attack is let finish first, since it lasts 1.5 seconds. Running then plays dino_run,
		// leaves stamina at about 0.94 after a second and raises the cubs' speed from 3 to 6. A
		// second press turns running off.
		Game.Do("click Animal onAttackPress", "wait 1.6", "click Animal runButton", "wait 1");
		Assert.Equal("dino_run", Game.Get<Animation>("Animal").playing);
		Assert.Equal(0.94f, Game.Get<Scrollbar>("greenScrollbar").size, 2);
		Assert.Equal(6, Game.Get<Lionfollow>("Cub").speed);
		Game.Do("click Animal runButton", "wait 0.1");
		Assert.Equal("dino_walk", Game.Get<Animation>("Animal").playing);
		Assert.False(player.btnrun);
		Assert.Equal(3, Game.Get<Lionfollow>("Cub").speed);
	}

	[Fact]
	public void AttackPlaysForOneAndAHalfSecondsAndTurnsTheCameraForFive()
	{
		Game.Start("Main");
		// During the attack the camera's adRot is 3. The clip ends between 1.4 and 1.6 seconds,
		// and adRot is back to 0 by 5.1.
		Game.Do("click Animal onAttackPress", "wait 1.4");
		Assert.Equal("dino_attack", Game.Get<Animation>("Animal").playing);
		Assert.Equal(3, Game.Get<smoothcameracshar>("Main Camera").adRot);
		Game.Do("wait 0.2");
		Assert.Equal("dino_walk", Game.Get<Animation>("Animal").playing);
		Game.Do("wait 3.5");
		Assert.Equal(0, Game.Get<smoothcameracshar>("Main Camera").adRot);
		// Holding the A key sets attackPressed and plays the attack; releasing the key clears it.
		Game.Do("key A down", "wait 0.1");
		Assert.True(player.attackPressed);
		Assert.Equal("dino_attack", Game.Get<Animation>("Animal").playing);
		Game.Do("key A up", "wait 0.1");
		Assert.False(player.attackPressed);
	}

	[Fact]
	public void StealthLastsTenSecondsAndEnemiesDoNoHarm()
	{
		Game.Start("Main");
		player.animaHealth = 5000;
		// A Dino is touching the player. In stealth the player's health still rises, the uses left
		// drop to 2, and the button is disabled while the stealth area exists. After 10.1 seconds
		// all is back as before, and the Dino contact then costs 600 a second.
		touching("Dino");
		Game.Do("click Animal OnStealthModePress", "click stealth clicked", "wait 1");
		Assert.Equal("2", Game.Get<Text>("stealthCount").text);
		Assert.NotNull(GameObject.Find("stealthArea"));
		Assert.False(Game.Get<Button>("stealth").interactable);
		Assert.Equal("StealthAnimation", Game.Get<Animation>("stealth").playing);
		Assert.True(player.animaHealth > 5000);
		Game.Do("wait 9.1");
		Assert.Null(GameObject.Find("stealthArea"));
		Assert.True(Game.Get<Button>("stealth").interactable);
		Assert.Null(Game.Get<Animation>("stealth").playing);
		float health = player.animaHealth;
		Game.Do("wait 1");
		Assert.Equal(health - 600, player.animaHealth);
	}

	[Fact]
	public void EatingMeatFillsFoodAndAFinishedChunkRemovesTheMeatAndHowls()
	{
		Game.Start("Main");
		// Sound must be on for the howl, and food is set low so that eating shows.
		PlayerPrefs.SetInt("soundvalue", 1);
		player.meater = 3000;
		// Standing at 259, 250 puts the player by the meat and shows the meat button.
		Game.Do("move Animal 259 10 250", "wait 0.1");
		Assert.NotNull(GameObject.Find("meatButton"));
		Game.Do("click Animal meatPressed", "wait 0.5");
		Assert.Equal(0.4f, Game.Get<Scrollbar>("meateater").size, 3);
		Assert.True(player.meater > 3500);
		// After 0.85 seconds of eating, the chunk is finished: the meat and its button go, food is
		// full and the howl plays. It stops within six seconds.
		Game.Do("wait 0.35");
		Assert.Null(GameObject.Find("Meat"));
		Assert.Null(GameObject.Find("meatButton"));
		Assert.Equal(1, Game.Get<Scrollbar>("meateater").size);
		Assert.True(Game.Get<AudioSource>("howl").isPlaying);
		Game.Do("wait 6");
		Assert.False(Game.Get<AudioSource>("howl").isPlaying);
	}

	[Fact]
	public void EnemiesAndWaterHarmInContactAndTheWallOnEntry()
	{
		Game.Start("Main");
		player.animaHealth = 5000;
		// At 221, 250 the player meets the wall: six regeneration steps of 5 and a single 50 on
		// entry. Staying there costs nothing, and the next second adds 300.
		Game.Do("move Animal 221 10 250", "wait 0.1");
		Assert.Equal(5000 + 6 * 5 - 50, player.animaHealth);
		Game.Do("wait 1");
		Assert.Equal(5280, player.animaHealth);
		// For 0.1 seconds at 250, 277 the player is in water: six regeneration steps of 5 against
		// five water hits of 50.
		Game.Do("move Animal 250 10 277", "wait 0.1", "move Animal 250 10 250");
		Assert.Equal(5280 + 6 * 5 - 5 * 50, player.animaHealth);
		// A dino spawned 1.5 units from the player plays its attack and takes health.
		Game.Get<Manager>("Manage").Instanceobject(8);
		Game.Do("move Dino(Clone) 250 10 251.5", "wait 1");
		Assert.Equal("dino_attack", Game.Get<Animation>("DinoBody").playing);
		Assert.True(player.animaHealth < 5000);
	}

	[Fact]
	public void CameraSwitchesBetweenMainAndClose()
	{
		Game.Start("Main");
		// Each press swaps which camera is active.
		Game.Do("click Animal CameraClick");
		Assert.NotNull(GameObject.Find("closeCamera"));
		Assert.Null(GameObject.Find("Main Camera"));
		Game.Do("click Animal CameraClick");
		Assert.Null(GameObject.Find("closeCamera"));
		Assert.NotNull(GameObject.Find("Main Camera"));
	}

	[Fact]
	public void FollowCameraStaysBehindThePlayerAndSwipesChangeItsHeight()
	{
		Game.Start("Main");
		// The follow camera sits 5 above and 10 behind the player: with the player at 300, 300 it
		// is at 300, 15, 290.
		Game.Do("move Animal 300 10 300", "wait 2");
		Transform camera = GameObject.Find("Main Camera").transform;
		Assert.Equal(new Vector3(300, 15, 290), camera.position);
		// A swipe up raises the height from 5 to 7, and the camera eases toward it. It is between
		// 15.2 and 16 after 0.1 seconds and about 17 after three more. A swipe down sets the
		// height back to 5.
		Game.Do("swipe up", "wait 0.1");
		Assert.Equal(7, Game.Get<smoothcameracshar>("Main Camera").height);
		Assert.InRange(camera.position.y, 15.2f, 16);
		Game.Do("wait 3");
		Assert.Equal(17, camera.position.y, 1);
		Game.Do("swipe down");
		Assert.Equal(5, Game.Get<smoothcameracshar>("Main Camera").height);
	}

	[Fact]
	public void ASwipeIsMeasuredFromItsOwnStart()
	{
		Game.Start("Main");
		// The touch after the first swipe moves only 20 pixels from its own start, too little to
		// count as a swipe, so the height stays 7.
		Game.Do("swipe up");
		foreach (float y in new[] { 100, 110, 120 })
			Engine.Touch(y == 100 ? TouchPhase.Began : TouchPhase.Moved, new Vector2(640, y));
		Engine.Run(0.1f);
		Assert.Equal(7, Game.Get<smoothcameracshar>("Main Camera").height);
	}

	[Fact]
	public void MinimapCameraAndBlipsFollow()
	{
		Game.Start("Main");
		// The map camera hangs 100 above the player. Each blip is a child of the map, placed at
		// its animal's offset from the player: the x offset as x and the z offset as y. The blip
		// keeps following as the deer moves.
		Game.Do("move Animal 300 10 320", "wait 3.1");
		Assert.Equal(new Vector3(300, 100, 320), GameObject.Find("mapCamera").transform.position);
		Blip blip = Game.Get<Blip>("DeerBlip(Clone)");
		Assert.Same(GameObject.Find("map").transform, blip.transform.parent);
		Vector3 deer = blip.target.position;
		Assert.Equal(new Vector3(deer.x - 300, deer.z - 320, 0), blip.transform.localPosition);
		Game.Do("wait 1");
		Assert.NotEqual(deer, blip.target.position);
		Assert.Equal(new Vector3(blip.target.position.x - 300, blip.target.position.z - 320, 0), blip.transform.localPosition);
	}
}
