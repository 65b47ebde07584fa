/*
 * Checks the game's rules: quest rows, points per animal, levels, contact damage by tag, stealth
 * uses, meat and the timer. startAt clears everything through Game.Start, sets one saved key and
 * reloads Main without clearing, so the level reads that key when it loads. Kills go straight
 * through InstanceDieAnim by animal index, with no fighting.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests
{
	static Manager manager { get { return Game.Get<Manager>("Manage"); } }
	static PlayerWalk player { get { return Game.Get<PlayerWalk>("Animal"); } }
	static string text(string name) { return Game.Get<Text>(name).text; }

	// A match started again with what is saved.
	static void restart()
	{
		// Unlike Game.Start, this leaves PlayerPrefs, the random seed and the time scale
		// untouched.
		Engine.Load("Main");
		Engine.Frame();
	}

	static void kill(params int[] animals)
	{
		foreach (int animal in animals) manager.InstanceDieAnim(animal, Vector3.zero, Quaternion.identity);
	}

	static void startAt(string key, int value)
	{
		Game.Start("Main");
		PlayerPrefs.SetInt(key, value);
		restart();
	}

	[Fact]
	public void TwoRowQuestNeedsEachRow()
	{
		// Quest 9 has two rows. A second deer doesn't count past 1 / 1, and the quest moves on
		// only when the zebra row is done too.
		startAt("quest_number", 9);
		Assert.Equal("0 / 1", text("questTxt2"));
		kill(0, 0);
		Assert.Equal("9 / 20", text("questTxt0"));
		Assert.Equal("1 / 1", text("questTxt1"));
		Assert.Equal("0 / 1", text("questTxt2"));
		kill(1);
		Assert.Equal("10 / 20", text("questTxt0"));
		Assert.Equal("fox", Game.Get<RawImage>("questImg1").texture.name);
		Assert.Equal("bear", Game.Get<RawImage>("questImg2").texture.name);
		Assert.Equal("0 / 1", text("questTxt1"));
	}

	[Fact]
	public void RowNeedingTwoKillsCountsBoth()
	{
		// Kills that no row needs leave the rows alone. One bear gives 1 / 2, and only the second
		// bear finishes the quest.
		startAt("quest_number", 15);
		kill(1, 8, 7);
		Assert.Equal("16 / 20", text("questTxt0"));
		Assert.Equal("0 / 1", text("questTxt3"));
		kill(0, 4, 7);
		Assert.Equal("16 / 20", text("questTxt0"));
		Assert.Equal("1 / 2", text("questTxt2"));
		kill(4);
		Assert.Equal("17 / 20", text("questTxt0"));
		Assert.Equal("0 / 2", text("questTxt1"));
		Assert.True(Game.Get<RawImage>("questImg3").enabled);
	}

	[Fact]
	public void QuestTwentyStartsAgainAtOneAndTheNumberSurvivesARestart()
	{
		// After quest 20 the saved number is 0 and the single-row deer quest comes back. A deer
		// kill makes it 2, and a restart shows the same.
		startAt("quest_number", 20);
		kill(1, 1, 7, 7, 8);
		Assert.Equal("20 / 20", text("questTxt0"));
		kill(8);
		Assert.Equal(0, PlayerPrefs.GetInt("quest_number"));
		Assert.Equal("deer", Game.Get<RawImage>("questImg1").texture.name);
		Assert.False(Game.Get<RawImage>("questImg2").enabled);
		kill(0);
		Assert.Equal("2 / 20", text("questTxt0"));
		restart();
		Assert.Equal("2 / 20", text("questTxt0"));
		Assert.Equal("zebra", Game.Get<RawImage>("questImg1").texture.name);
	}

	[Theory]
	[InlineData(0, 5)]
	[InlineData(1, 8)]
	[InlineData(2, 3)]
	[InlineData(3, 6)]
	[InlineData(4, 10)]
	[InlineData(5, 12)]
	[InlineData(6, 15)]
	[InlineData(7, 15)]
	[InlineData(8, 20)]
	public void EachAnimalGivesItsPoints(int animal, int points)
	{
		// From a new game, the saved progress equals that one kill's points.
		Game.Start("Main");
		kill(animal);
		Assert.Equal(points, PlayerPrefs.GetInt("progressreport"));
	}

	[Fact]
	public void PointsPastFiftyGiveALevelThatSurvivesARestart()
	{
		// 45 + 8 = 53 passes 50, giving level 1 with 3 points left over; 3 of 50 shows as 6%. The
		// level is kept on restart. Three dinos add 60 more points, 63 in all, for level 2.
		startAt("progressreport", 45);
		kill(1);
		Assert.Equal(3, PlayerPrefs.GetInt("progressreport"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelreport"));
		Assert.Equal("6%", text("progressText"));
		restart();
		Assert.Equal(1, PlayerPrefs.GetInt("levelreport"));
		kill(8, 8, 8);
		Assert.Equal(2, PlayerPrefs.GetInt("levelreport"));
	}

	[Fact]
	public void ExactlyFiftyStaysAFullBar()
	{
		// 30 + 20 lands exactly on 50: the bar is full but no level is gained, because only going
		// past 50 levels up.
		startAt("progressreport", 30);
		kill(8);
		Assert.Equal(1, Game.Get<Scrollbar>("progress").size);
		Assert.Equal("100%", text("progressText"));
		Assert.Equal(0, PlayerPrefs.GetInt("levelreport"));
	}

	[Theory]
	[InlineData("Dino", -600)]
	[InlineData("Lion", -600)]
	[InlineData("Bear", -300)]
	[InlineData("Werewolf", -600)]
	[InlineData("Rhino", -420)]
	[InlineData("Deer", -300)]
	[InlineData("Fox", -300)]
	[InlineData("Zebra", -300)]
	[InlineData("Water", -2700)]
	[InlineData("Rabit", 300)]
	public void EachTagTakesItsHealthPerSecondOfContact(string tag, float change)
	{
		Game.Start("Main");
		player.animaHealth = 5000;
		// An object with the tag is placed on the player's spot. The change is measured over the
		// second after contact is made, so a Rabit contact shows a net gain of 300.
		GameObject other = new GameObject("other", typeof(SphereCollider));
		other.tag = tag;
		other.transform.position = new Vector3(250, 10, 250);
		Game.Do("wait 0.1");
		float health = player.animaHealth;
		Game.Do("wait 1");
		Assert.Equal(health + change, player.animaHealth);
	}

	[Fact]
	public void StealthCanBeUsedThreeTimes()
	{
		Game.Start("Main");
		// Each use is left to run out over 10.1 seconds. After three uses the count is 0, and a
		// fourth press starts nothing.
		for (int i = 0; i < 3; i++)
			Game.Do("click Animal OnStealthModePress", "click stealth clicked", "wait 10.1");
		Assert.Equal("0", text("stealthCount"));
		Game.Do("click Animal OnStealthModePress", "click stealth clicked", "wait 0.1");
		Assert.Null(GameObject.Find("stealthArea"));
		Assert.False(player.stealthMode);
		Assert.True(Game.Get<Button>("stealth").interactable);
		Assert.Null(Game.Get<Animation>("stealth").playing);
	}

	[Fact]
	public void FinishedChunkRemovesOnePieceOfMeatAndRefills()
	{
		Game.Start("Main");
		// With a second piece tagged Finish, one finished chunk removes only one piece and sets
		// meatEater to 250. Sound is left unset, so no howl plays.
		new GameObject("Meat2", typeof(SphereCollider)).tag = "Finish";
		Game.Do("move Animal 259 10 250", "click Animal meatPressed", "wait 1");
		Assert.Single(GameObject.FindGameObjectsWithTag("Finish"));
		Assert.False(player.meatEating);
		Assert.Equal(250, player.meatEater);
		Assert.False(Game.Get<AudioSource>("howl").isPlaying);
	}

	[Fact]
	public void TimerPadsSecondsUnderTenAndKeepsItsLastTextPastZero()
	{
		Game.Start("Main");
		// No animal comes to end the match early.
		Object.Destroy(GameObject.Find("Manage"));
		// After 54.5 seconds the timer shows 2:05. After 126 more it has passed zero, and the text
		// stays at 0:00.
		Game.Do("wait 54.5");
		Assert.Equal("2:05", text("timer"));
		Game.Do("wait 126");
		Assert.Equal("0:00", text("timer"));
	}
}
