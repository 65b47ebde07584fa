/*
 * Tests for the title scene, run through a Game harness: Start loads a scene, Do runs scripted
 * steps such as "click <object> <method>" or "wait <seconds>", and Get finds a component by object
 * name. Each test clicks buttons or waits, then checks canvases, PlayerPrefs values, audio,
 * textures, the loaded level or the playing animation.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests
{
	[Fact]
	public void SettingsPanelOpensAndCloses()
	{
		Game.Start("Splash");
		Assert.False(Game.Get<Canvas>("setting").enabled);
		Game.Do("click title OnSettingPress");
		Assert.True(Game.Get<Canvas>("setting").enabled);
		Assert.False(Game.Get<Canvas>("splash").enabled);
		Game.Do("click title onClosePress");
		Assert.False(Game.Get<Canvas>("setting").enabled);
		Assert.True(Game.Get<Canvas>("splash").enabled);
	}

	[Fact]
	public void MusicTogglesIsSavedAndFollowedByTheNextLevel()
	{
		Game.Start("Splash");
		Game.Do("click title OnMusicPress");
		Assert.Equal(1, PlayerPrefs.GetInt("musicvalue"));
		Assert.True(Game.Get<AudioSource>("music").isPlaying);
		Assert.Equal("music_on", Game.Get<RawImage>("music_img").texture.name);
		// Reloading Splash and running one frame lets the new scene read the saved musicvalue, so
		// music that plays afterwards shows the setting outlasts a reload.
		Engine.Load("Splash");
		Engine.Frame();
		Assert.True(Game.Get<AudioSource>("music").isPlaying);
		Game.Do("click title OnMusicPress");
		Assert.Equal(0, PlayerPrefs.GetInt("musicvalue"));
		Assert.False(Game.Get<AudioSource>("music").isPlaying);
		Assert.Equal("music_off", Game.Get<RawImage>("music_img").texture.name);
	}

	[Fact]
	public void SoundTogglesAndIsSaved()
	{
		Game.Start("Splash");
		Assert.Equal("sound_off", Game.Get<RawImage>("sound_img").texture.name);
		Game.Do("click title OnSoundPress");
		Assert.Equal(1, PlayerPrefs.GetInt("soundvalue"));
		Assert.True(Game.Get<AudioSource>("soundEffect").isPlaying);
		Assert.Equal("sound_on", Game.Get<RawImage>("sound_img").texture.name);
		Game.Do("click title OnSoundPress");
		Assert.Equal(0, PlayerPrefs.GetInt("soundvalue"));
		Assert.False(Game.Get<AudioSource>("soundEffect").isPlaying);
	}

	[Fact]
	public void PlayOpensLoadingThenTheMatch()
	{
		Game.Start("Splash");
		// The short wait after the click moves play to the Loading level. The second wait below
		// reaches Main.
		Game.Do("click title OnPlayPress", "wait 0.02");
		Assert.Equal("Loading", Application.loadedLevelName);
		Game.Do("wait 0.02");
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Animal"));
		Assert.Null(GameObject.Find("title"));
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		Game.Start("Splash");
		// The clicks are checked through what they write to the console. The old writer is
		// restored in finally so a failing click cannot leave later output going into this
		// StringWriter.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { Game.Do("click title PrivacyPolicyClick", "click title moreGameClick"); }
		finally { Console.SetOut(console); }
		Assert.Contains("OpenURL http://games.example/privacy_policy.php", output.ToString());
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Sample+Games", output.ToString());
	}

	[Fact]
	public void WolfSwitchesEveryTenSecondsAndHowlsWhenSoundIsOn()
	{
		Game.Start("Splash");
		// A 9.9 second wait stays just under the ten-second switch. The next 0.2 seconds crosses
		// it, for 10.1 seconds in all.
		Game.Do("click title OnSoundPress", "wait 9.9");
		Assert.Equal("dino_idle", Game.Get<Animation>("wolf").playing);
		Game.Do("wait 0.2");
		Assert.Equal("dino_attack", Game.Get<Animation>("wolf").playing);
		Assert.Equal(0.2f, Game.Get<Animation>("wolf")["dino_attack"].speed);
		Assert.True(Game.Get<AudioSource>("howl").isPlaying);
		// Ten more seconds brings the total to 20.1, past the next switch back to idle, and the
		// howl has stopped.
		Game.Do("wait 10");
		Assert.Equal("dino_idle", Game.Get<Animation>("wolf").playing);
		Assert.False(Game.Get<AudioSource>("howl").isPlaying);
	}

	[Fact]
	public void WolfStaysSilentWhenSoundIsOff()
	{
		Game.Start("Splash");
		// Sound is never pressed here, so the attack plays at 10.1 seconds with no howl.
		Game.Do("wait 10.1");
		Assert.Equal("dino_attack", Game.Get<Animation>("wolf").playing);
		Assert.False(Game.Get<AudioSource>("howl").isPlaying);
	}
}
