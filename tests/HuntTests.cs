/*
 * Plays the Main level through typed commands and checks how animals are spawned, how they move,
 * react to the player and die. The helpers look objects up again by name on each use, so a test
 * always sees the objects of the level loaded now. Each test begins with Game.Start, which clears
 * saved values and fixes the random seed, so spawn times and wandering headings repeat from run to
 * run. The timings in the asserts add up the waits after the first frame that Game.Start runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HuntTests
{
	static Manager manager { get { return Game.Get<Manager>("Manage"); } }

	/// <summary>
	/// Counts by exact name across the scene; spawned copies carry the (Clone) suffix, as the names
	/// used here show.
	/// </summary>
	static int count(string name) { return Engine.scene.Count(o => o.name == name); }

	// Puts one new animal of that index apart from the player and the others.
	static GameObject spawn(int index, string name, float x, float z)
	{
		// The last object of that name in the scene is taken as the new one. It is put at ground
		// height 10 on a spot of its own, so at first it only wanders.
		manager.Instanceobject(index);
		GameObject animal = Engine.scene.Last(o => o.name == name);
		animal.transform.position = new Vector3(x, 10, z);
		return animal;
	}

	[Fact]
	public void WavesBringFourDeerZebrasAndFoxesThenOneOfEachPredatorThreeSecondsApart()
	{
		Game.Start("Main");
		// No deer before three seconds, and four deer with their four minimap blips just after.
		// Then every three seconds the next kind arrives: zebras and foxes four at a time, each
		// predator singly.
		Game.Do("wait 2.9");
		Assert.Equal(0, count("Deer(Clone)"));
		Game.Do("wait 0.2");
		Assert.Equal(4, count("Deer(Clone)"));
		Assert.Equal(4, count("DeerBlip(Clone)"));
		Game.Do("wait 3");
		Assert.Equal(4, count("Zebra(Clone)"));
		Game.Do("wait 3");
		Assert.Equal(4, count("Fox(Clone)"));
		string[] predators = { "Bear(Clone)", "Rhino(Clone)", "Lion(Clone)", "Werewolf(Clone)", "Dino(Clone)" };
		foreach (string predator in predators)
		{
			Game.Do("wait 3");
			Assert.Equal(1, count(predator));
		}
		// After 15 more seconds each predator has come round a second time; no rabbit has come in
		// any wave so far.
		Game.Do("wait 15");
		Assert.All(predators, p => Assert.Equal(2, count(p)));
		Assert.Equal(0, count("Rabit(Clone)"));
	}

	[Fact]
	public void PreyWandersFleesDiesUnderAttackAndWaterRemovesIt()
	{
		Game.Start("Main");
		// Index 3 gives a fox.
		GameObject fox = spawn(3, "Fox(Clone)", 150, 150);
		Vector3 start = fox.transform.position;
		Game.Do("wait 1");
		// Wandering covers about one unit a second.
		Assert.InRange((fox.transform.position - start).magnitude, 0.95f, 1.05f);
		Assert.Equal("fox_walk", fox.GetComponent<Foxrun>().anim.GetComponent<Animation>().playing);
		Quaternion heading = fox.transform.rotation;
		// A forced heading change must turn the fox.
		fox.GetComponent<Foxrun>().rotationChange();
		Assert.NotEqual(heading.y, fox.transform.rotation.y);
		// With the player eight units away the fox runs: 0.2 seconds then covers 1 to 1.2 units,
		// about five to six a second.
		Game.Do("move Animal " + (fox.transform.position.x + 8) + " 10 " + fox.transform.position.z);
		start = fox.transform.position;
		Game.Do("wait 0.2");
		Assert.True(fox.GetComponent<Foxrun>().run);
		Assert.Equal("fox_run", fox.GetComponent<Foxrun>().anim.GetComponent<Animation>().playing);
		Assert.InRange((fox.transform.position - start).magnitude, 1f, 1.2f);
		// The player stands on the fox with the attack key held. Half a second brings the fox's
		// health bar to about 0.5, checked to one decimal place.
		Game.Do("move Animal " + fox.transform.position.x + " 10 " + fox.transform.position.z, "key A down", "wait 0.5");
		Assert.Equal(0.5f, fox.GetComponent<Foxrun>().anim.GetComponent<FoxWalk>().healer.size, 1);
		Game.Do("wait 0.6");
		// A destroyed object tests false. After 1.1 seconds of attack the fox is gone and a dead
		// fox lies in its place.
		Assert.False(fox);
		Assert.Equal(1, count("FoxDead(Clone)"));
		Assert.Equal(3, count("FoxBlip(Clone)"));
		GameObject rabbit = spawn(2, "Rabit(Clone)", 350, 350);
		Transform body = rabbit.GetComponent<Rabitrun>().anim.transform;
		// The rabbit's body, lifted to 12, is back at ground height 10 within 0.1 seconds.
		body.position = new Vector3(350, 12, 350);
		Game.Do("wait 0.1");
		Assert.Equal(10, body.position.y);
		// Put into the water, the rabbit is removed and leaves no dead body.
		rabbit.transform.position = new Vector3(250, 10, 279);
		Game.Do("wait 0.1");
		Assert.False(rabbit);
		Assert.Equal(0, count("RabitDead(Clone)"));
	}

	[Fact]
	public void PredatorWandersChasesStopsToAttackAndDiesUnderAttack()
	{
		Game.Start("Main");
		GameObject bear = spawn(4, "Bear(Clone)", 150, 150);
		Vector3 start = bear.transform.position;
		Game.Do("wait 1");
		Assert.InRange((bear.transform.position - start).magnitude, 0.95f, 1.05f);
		Assert.Equal("bear_walk", bear.GetComponent<Bearrun>().anim.GetComponent<Animation>().playing);
		// The player is placed eight units ahead of the bear. After a second of chasing it is
		// about six away, so the bear closed about two units.
		Vector3 player = bear.transform.position + new Vector3(8, 0, 0);
		Game.Do("move Animal " + player.x + " 10 " + player.z, "wait 1");
		Assert.True(bear.GetComponent<Bearrun>().run);
		Assert.InRange((player - bear.transform.position).magnitude, 5.9f, 6.1f);
		// Within 2.5 more seconds the bear stops and attacks. While it is being attacked it keeps
		// its spot.
		Game.Do("wait 2.5");
		Assert.True(bear.GetComponent<Bearrun>().stop);
		Assert.Equal("bear_attack", bear.GetComponent<Bearrun>().anim.GetComponent<Animation>().playing);
		Vector3 held = bear.transform.position;
		Game.Do("key A down", "wait 2.5");
		Assert.Equal(held, bear.transform.position);
		Assert.Equal(0.5f, bear.GetComponent<Bearrun>().anim.GetComponent<BearWalk>().healer.size, 1);
		Assert.True(Game.Get<PlayerWalk>("Animal").animaHealth < 10000);
		Game.Do("wait 2.6");
		// After 5.1 seconds of attack the bear dies; its 10 points out of 50 show as 20%.
		Assert.False(bear);
		Assert.Equal(1, count("BearDead(Clone)"));
		Assert.Equal("20%", Game.Get<Text>("progressText").text);
	}

	[Fact]
	public void AKillShowsItsDeathEffectAndPointsAndLevelsUpPastFifty()
	{
		Game.Start("Main");
		// A dino kill gives 20 points: 20 of 50 is 0.4 on the bar and 40%. Two more make 60, which
		// passes 50, so a level is gained and 60 - 50 = 10 points carry over, shown as 20%.
		manager.InstanceDieAnim(8, new Vector3(240, 10, 240), Quaternion.identity);
		Assert.Equal(new Vector3(240, 10, 240), GameObject.Find("DinoDead(Clone)").transform.position);
		Assert.Equal(0.4f, Game.Get<Scrollbar>("progress").size);
		Assert.Equal("40%", Game.Get<Text>("progressText").text);
		Assert.Equal(20, PlayerPrefs.GetInt("progressreport"));
		manager.InstanceDieAnim(8, Vector3.zero, Quaternion.identity);
		manager.InstanceDieAnim(8, Vector3.zero, Quaternion.identity);
		Assert.Equal(10, PlayerPrefs.GetInt("progressreport"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelreport"));
		Assert.Equal("20%", Game.Get<Text>("progressText").text);
	}

	[Fact]
	public void QuestIsShownCountedAdvancedAndSaved()
	{
		Game.Start("Main");
		// A new game shows quest 1 of 20, with a row asking for one deer.
		Assert.Equal("1 / 20", Game.Get<Text>("questTxt0").text);
		Assert.Equal("deer", Game.Get<RawImage>("questImg1").texture.name);
		Assert.Equal("0 / 1", Game.Get<Text>("questTxt1").text);
		// A zebra kill doesn't count for the deer row. The deer kill completes quest 1, moves on
		// to quest 2 with a zebra row, and saves 2.
		manager.InstanceDieAnim(1, Vector3.zero, Quaternion.identity);
		Assert.Equal("1 / 20", Game.Get<Text>("questTxt0").text);
		manager.InstanceDieAnim(0, Vector3.zero, Quaternion.identity);
		Assert.Equal("2 / 20", Game.Get<Text>("questTxt0").text);
		Assert.Equal("zebra", Game.Get<RawImage>("questImg1").texture.name);
		Assert.Equal("0 / 1", Game.Get<Text>("questTxt1").text);
		Assert.Equal(2, PlayerPrefs.GetInt("quest_number"));
	}

	[Fact]
	public void DeadBodyGoesAfterTwentySeconds()
	{
		Game.Start("Main");
		// A dead deer's body lasts twenty seconds: still there at 19.9, gone by 20.1.
		manager.InstanceDieAnim(0, Vector3.zero, Quaternion.identity);
		Game.Do("wait 19.9");
		Assert.Equal(1, count("DeerDead(Clone)"));
		Game.Do("wait 0.2");
		Assert.Equal(0, count("DeerDead(Clone)"));
	}

	[Fact]
	public void CubsFollowTheirPlacesChaseStopChasingAndAttackOnContact()
	{
		Game.Start("Main");
		// With the player at 250, 240, the cubs settle three units to each side and three behind
		// it, at 247, 237 and 253, 237, and stand idle.
		Game.Do("move Animal 250 10 240", "wait 4");
		Assert.Equal(new Vector3(247, 10, 237), GameObject.Find("Cub").transform.position);
		Assert.Equal(new Vector3(253, 10, 237), GameObject.Find("Cub1").transform.position);
		Assert.Equal("lion_idle", Game.Get<Animation>("Cub").playing);
		// A bear that comes close and then moves away doesn't draw the cubs; they chase only when
		// told to.
		GameObject bear = spawn(4, "Bear(Clone)", 247, 237);
		Game.Do("wait 0.1");
		bear.transform.position = new Vector3(250, 10, 215);
		Game.Do("wait 0.5");
		Assert.Equal("lion_idle", Game.Get<Animation>("Cub").playing);
		Assert.Equal(new Vector3(247, 10, 237), GameObject.Find("Cub").transform.position);
		Game.Do("click Cub chaseAnimal Bear(Clone)", "click Cub1 chaseAnimal Bear(Clone)", "wait 0.5");
		Assert.Equal("lion_run", Game.Get<Animation>("Cub").playing);
		Assert.Equal("lion_run", Game.Get<Animation>("Cub1").playing);
		Game.Do("wait 5");
		Lionfollow cub = Game.Get<Lionfollow>("Cub");
		// The bear walks on, so contact breaks and is made again every few frames.
		for (int i = 0; i < 10 && !cub.attack; i++) Engine.Frame();
		// Once contact is made, attack replaces following, and the other cub stays within 1.5
		// units of the bear.
		Assert.True(cub.attack);
		Assert.False(cub.follow);
		Assert.InRange((GameObject.Find("Cub1").transform.position - bear.transform.position).magnitude, 0, 1.5f);
		// After stopChasing the two cubs differ: Cub1 is back in place within 9.9 seconds, while
		// Cub takes longer and is near its spot by 21.9.
		Game.Do("click Cub stopChasing", "click Cub1 stopChasing", "wait 9.9");
		Assert.False(cub.takePos);
		Assert.True(Game.Get<Lionfollow1>("Cub1").takePos);
		Game.Do("wait 12");
		Assert.True(cub.takePos);
		Assert.InRange((new Vector3(247, 10, 237) - GameObject.Find("Cub").transform.position).magnitude, 0, 1);
		Assert.Equal(new Vector3(253, 10, 237), GameObject.Find("Cub1").transform.position);
		// Told to stop and then to chase again, the cub leaves its place and ends within two units
		// of the moved bear.
		Game.Do("click Cub stopChasing", "wait 5", "move Bear(Clone) 250 10 215", "click Cub chaseAnimal Bear(Clone)", "wait 8");
		Assert.False(cub.takePos);
		Assert.InRange((GameObject.Find("Cub").transform.position - bear.transform.position).magnitude, 0, 2);
	}
}
