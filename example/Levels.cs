// The levels that Unity would load from the game's scenes, which are not written: each builder
// makes the objects, names, tags, fields and colliders that the game's scripts look up, from the
// game's own classes. Textures are blank placeholders named after what they show.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
	/// <summary>
	/// The three arrays run in parallel. Index i is one animal in each, and the walk scripts pass
	/// that same index to InstanceDieAnim (Deer 0, Fox 3, Bear 4, Dino 8). A new animal has to go
	/// at the same place in all three.
	/// </summary>
	static readonly string[] kinds = { "Deer", "Zebra", "Rabit", "Fox", "Bear", "Rhino", "Lion", "Werewolf", "Dino" };
	static readonly Type[] roots = { typeof(Deerrun), typeof(Zebrarun), typeof(Rabitrun), typeof(Foxrun), typeof(Bearrun), typeof(Rhinorun), typeof(Lionrun), typeof(Werewolfrun), typeof(Dinorun) };
	static readonly Type[] bodies = { typeof(DeerWalk), typeof(ZebraWalk), typeof(RabitWalk), typeof(FoxWalk), typeof(BearWalk), typeof(RhinoWalk), typeof(LionWalk), typeof(WerewolfWalk), typeof(DinoWalk) };

	public static void Register()
	{
		Engine.RegisterLevel("Splash", splash);
		// No script of the game is in the loading level: it goes on to the match.
		Engine.RegisterLevel("Loading", delegate { Application.LoadLevel("Main"); });
		Engine.RegisterLevel("Main", main);
	}

	static void splash()
	{
		soundMaster();
		splashScreen title = new GameObject("title", typeof(splashScreen)).GetComponent<splashScreen>();
		title.splash = ui<Canvas>("splash");
		title.setting = ui<Canvas>("setting");
		title.music_on = new Texture("music_on");
		title.music_off = new Texture("music_off");
		title.sound_on = new Texture("sound_on");
		title.sound_off = new Texture("sound_off");
		title.music_img = ui<RawImage>("music_img");
		title.sound_img = ui<RawImage>("sound_img");
		new GameObject("wolf", typeof(WolfAnimation), typeof(Animation));
	}

	static void main()
	{
		soundMaster();
		// The scripts find the player by the name "Animal" and recognise it in collisions by the
		// tag "Player", so neither may change.
		GameObject animal = at("Animal", 250, 10, 250, typeof(PlayerWalk), typeof(Animation), typeof(SphereCollider));
		animal.tag = "Player";
		animal.GetComponent<SphereCollider>().radius = 1;
		PlayerWalk player = animal.GetComponent<PlayerWalk>();
		player.meatButton = ui<Button>("meatButton").gameObject;
		player.stealth = ui<Button>("stealth");
		player.stealth.gameObject.AddComponent<ButtonAnim>();
		player.stealth.gameObject.AddComponent<Animation>();
		player.stealthcountText = ui<Text>("stealthCount");
		player.stealthArea = new GameObject("stealthArea");
		player.stealthArea.transform.parent = animal.transform;
		// The camera starts 5 units above and 10 units behind the player's start point.
		player.maincam = at("Main Camera", 250, 15, 240, typeof(smoothcameracshar), typeof(cameraSwipe));
		player.maincam.GetComponent<smoothcameracshar>().target = animal.transform;
		player.maincam.GetComponent<cameraSwipe>().mover = true;
		player.closecam = at("closeCamera", 250, 13, 245);
		player.closecam.transform.parent = animal.transform;
		player.attackcam = at("attackCamera", 250, 12, 256);
		player.attackcam.transform.parent = animal.transform;
		at("mapCamera", 250, 100, 250, typeof(mapCameraFollow)).GetComponent<mapCameraFollow>().target = animal.transform;
		// Only the named objects are needed here; no reference to these bars is kept.
		foreach (string bar in new[] { "redScrollbar", "greenScrollbar", "yellowScrollbar", "meateater" })
			ui<Scrollbar>(bar);
		Text timer = ui<Text>("timer");
		timer.gameObject.AddComponent<cTimer>().temp = timer;
		new GameObject("menu", typeof(SelectedPlayer)).GetComponent<SelectedPlayer>().pause = ui<Canvas>("pause");

		// The walk scripts look up the manager by the name "Manage".
		Manager manager = new GameObject("Manage", typeof(Manager)).GetComponent<Manager>();
		manager.target = animal.transform;
		manager.map = ui<RawImage>("map").gameObject;
		manager.questImg1 = ui<RawImage>("questImg1");
		manager.questImg2 = ui<RawImage>("questImg2");
		manager.questImg3 = ui<RawImage>("questImg3");
		manager.questTxt0 = ui<Text>("questTxt0");
		manager.questTxt1 = ui<Text>("questTxt1");
		manager.questTxt2 = ui<Text>("questTxt2");
		manager.questTxt3 = ui<Text>("questTxt3");
		manager.scroll = ui<Scrollbar>("progress").gameObject;
		manager.progreeText = ui<Text>("progressText");
		manager.animTexture = new Texture[9];
		manager.animalPrefab = new GameObject[9];
		manager.dieAnim = new GameObject[9];
		manager.minimapBlip = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			// Each texture is named after the lowercased kind, so Deer gets "deer", and the
			// animal's blip shows the same texture.
			manager.animTexture[i] = new Texture(kinds[i].ToLower());
			manager.animalPrefab[i] = animalPrefab(i);
			manager.dieAnim[i] = new GameObject(kinds[i] + "Dead", typeof(DestroyDeadAnimal));
			Engine.Prefab(manager.dieAnim[i]);
			RawImage blip = ui<RawImage>(kinds[i] + "Blip");
			blip.gameObject.AddComponent<Blip>();
			blip.texture = manager.animTexture[i];
			manager.minimapBlip[i] = blip.gameObject;
			Engine.Prefab(blip.gameObject);
		}

		// The cubs' places beside the player; only the first cub is tagged "Cub".
		GameObject cub = at("Cub", 247, 10, 247, typeof(Lionfollow), typeof(Animation), typeof(SphereCollider));
		cub.tag = "Cub";
		cub.GetComponent<Lionfollow>().target = place(animal, "cubPlace", -3);
		GameObject cub1 = at("Cub1", 253, 10, 247, typeof(Lionfollow1), typeof(Animation), typeof(SphereCollider));
		cub1.GetComponent<Lionfollow1>().target = place(animal, "cubPlace1", 3);

		at("Meat", 260, 10, 250, typeof(SphereCollider)).tag = "Finish";
		GameObject water = at("Water", 250, 10, 280, typeof(SphereCollider));
		water.tag = "Water";
		// The animal scripts remove an animal whose body touches an object tagged "Water".
		water.GetComponent<SphereCollider>().radius = 3;
		GameObject wall = at("Wall", 220, 10, 250, typeof(wallTrigger), typeof(SphereCollider));
		wall.GetComponent<SphereCollider>().isTrigger = true;
		wall.GetComponent<SphereCollider>().radius = 2;
	}

	static void soundMaster()
	{
		BGSound sound = new GameObject("soundMaster", typeof(BGSound)).GetComponent<BGSound>();
		sound.bgMusic = audio(sound, "music");
		sound.soundEffect = audio(sound, "soundEffect");
		sound.wolfHowl = audio(sound, "howl");
	}

	static AudioSource audio(BGSound master, string name)
	{
		GameObject source = new GameObject(name, typeof(AudioSource));
		source.transform.parent = master.transform;
		return source.GetComponent<AudioSource>();
	}

	/// <summary>
	/// z is always -3, so each spot is 3 units behind the animal in its local frame and x picks the
	/// side. As a child, the spot moves and turns with the animal.
	/// </summary>
	static Transform place(GameObject animal, string name, float x)
	{
		GameObject spot = new GameObject(name);
		spot.transform.parent = animal.transform;
		spot.transform.localPosition = new Vector3(x, 0, -3);
		return spot.transform;
	}

	// A root with its run script and a trigger sphere large enough to be entered before the bodies
	// touch, and a body with its walk script, clips, collider and health bar; each points at the
	// other, as the prefab's fields do.
	static GameObject animalPrefab(int i)
	{
		// The body sits at the root's centre. With the player's radius of 1, the trigger fires
		// when the centres are 13 apart and the bodies touch at 2.
		GameObject root = new GameObject(kinds[i], roots[i], typeof(SphereCollider));
		root.GetComponent<SphereCollider>().isTrigger = true;
		root.GetComponent<SphereCollider>().radius = 12;
		GameObject body = new GameObject(kinds[i] + "Body", bodies[i], typeof(Animation), typeof(SphereCollider));
		body.tag = kinds[i];
		body.GetComponent<SphereCollider>().radius = 1;
		body.transform.parent = root.transform;
		GameObject health = new GameObject(kinds[i] + "Health", typeof(RectTransform), typeof(Scrollbar));
		health.transform.parent = body.transform;
		set(root, roots[i], "anim", body);
		set(body, bodies[i], "animMain", root);
		set(body, bodies[i], "healer", health.GetComponent<Scrollbar>());
		Engine.Prefab(root);
		return root;
	}

	/// <summary>
	/// GetField finds only public fields by name and returns null for a misspelt or renamed one, so
	/// SetValue then throws. "anim", "animMain" and "healer" must be renamed here together with the
	/// scripts.
	/// </summary>
	static void set(GameObject obj, Type script, string field, object value)
	{
		script.GetField(field).SetValue(obj.GetComponent(script), value);
	}

	static T ui<T>(string name) where T : Component
	{
		return new GameObject(name, typeof(RectTransform), typeof(T)).GetComponent<T>();
	}

	static GameObject at(string name, float x, float y, float z, params Type[] components)
	{
		GameObject obj = new GameObject(name, components);
		obj.transform.position = new Vector3(x, y, z);
		return obj;
	}
}
