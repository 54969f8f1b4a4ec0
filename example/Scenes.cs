using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes, built in code in the engine's place: only the objects that the game's scripts look
/// up or are handed. A script field that a scene would set gets an object named after the field.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.AddScene("Menu", Menu);
		for (int level = 1; level <= 6; level++)
		{
			int number = level;
			Host.AddScene("Level" + number, () => Level(number));
		}
	}

	static GameObject Make(string name, Vector3 position, Transform parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.SetParent(parent);
		go.transform.position = (parent == null ? Vector3.zero : parent.position) + position;
		return go;
	}

	static void Wire(MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(script) != null) continue;
			if (field.FieldType == typeof(GameObject)) field.SetValue(script, new GameObject(field.Name));
			if (field.FieldType == typeof(Image)) field.SetValue(script, new GameObject(field.Name).AddComponent<Image>());
			if (field.FieldType == typeof(Text)) field.SetValue(script, new GameObject(field.Name).AddComponent<Text>());
			if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
		}
	}

	static void Menu()
	{
		new GameObject("AdsManager").AddComponent<AdsManager>();
		new GameObject("BG").AddComponent<AudioSource>();
		new GameObject("BG3").AddComponent<AudioSource>();
		menu screen = new GameObject("menu").AddComponent<menu>();
		Wire(screen);
		foreach (GameObject source in new[] { screen.cam, screen.cam2, screen.cam3 }) source.AddComponent<AudioSource>();
		screen.firstCamera.AddComponent<Camera>();
		GameObject[] tinted =
		{
			screen.L1, screen.L2, screen.L3, screen.L4, screen.L5, screen.L6,
			screen.L11, screen.L22, screen.L33, screen.L44, screen.L55, screen.L66,
			screen.level1rotat, screen.level2rotat, screen.level3rotat, screen.level4rotat, screen.level5rotat, screen.level6rotat,
		};
		foreach (GameObject button in tinted) button.AddComponent<Image>();
		screen.quitGO.SetActive(false);
		screen.settingGO.SetActive(false);
	}

	static void Level(int number)
	{
		new GameObject("AdsManager").AddComponent<AdsManager>();
		new GameObject("BG").AddComponent<AudioSource>();

		GameObject player = Make("Player", new Vector3(0, 1, 0));
		player.AddComponent<SphereCollider>().radius = 2;
		GameObject bullet = new GameObject("Bullet") { tag = "Bullet" };
		bullet.AddComponent<AS_Bullet>();
		bullet.SetActive(false);
		Make("Gun", Vector3.zero, player.transform).AddComponent<Gun>().Bullet = bullet;

		GameObject ui = new GameObject("User Interface");
		UserInterface face = ui.AddComponent<UserInterface>();
		ui.AddComponent<AudioSource>();
		face.Player = player;
		Wire(face);
		foreach (GameObject panel in new[] { face.LevelFailGM, face.LevelCompleteGM, face.pauseGM, face.tip1, face.tip2, face.isoldier, face.cam5 }) panel.SetActive(false);

		GameObject view = new GameObject("AS_ActionCamera") { tag = "myActionCam" };
		view.AddComponent<AS_ActionCamera>();
		view.AddComponent<Camera>().enabled = false;
		view.AddComponent<MotionBlur>();
		view.AddComponent<smoothlookAtCS>();
		GameObject preset = new GameObject("ActionPreset");
		if (number == 1 || number == 5) preset.AddComponent<AP_BulletFollowPreset>();
		if (number == 2 || number == 6) preset.AddComponent<AP_FastHit>();
		if (number == 3) preset.AddComponent<AP_HitSlowPreset>();
		if (number == 4) preset.AddComponent<AP_SlowHitPreset>();

		GameObject end = Make("EndPoint", new Vector3(0, 1, 100));
		end.AddComponent<EndPoint>();
		SphereCollider trigger = end.AddComponent<SphereCollider>();
		trigger.radius = 2;
		trigger.isTrigger = true;

		AudioClip hitSound = new AudioClip { name = "hit" };
		string[] enemies = { "Soldier", "Soldier2", "enemyTransform1", "enemyTransform2", "Enemy5" };
		for (int i = 0; i < enemies.Length; i++)
		{
			GameObject enemy = Walker(enemies[i], "Enemy", new Vector3(-8 + 4 * i, 0, 50), new Vector3(0, 0, 100), 6, 30);
			enemy.AddComponent<Animation>();
			enemy.AddComponent<Status>();
			enemy.AddComponent<iTween>();
			Make("Bip001", new Vector3(0, 1, 0), enemy.transform);
			GameObject body = Part("body", new Vector3(0, 1, 0), enemy, "Enemy", 0.5f);
			body.AddComponent<Hit_Body>().HitSound = hitSound;
			body.AddComponent<AS_RagdollReplace>();
			Part("head", new Vector3(0, 1.8f, 0), enemy, "Untagged", 0.25f).AddComponent<Hit_Head>().HitSound = hitSound;
		}
		foreach (string civilian in new[] { "MaleCivilian", "FemaleCivilian" })
		{
			float side = civilian == "MaleCivilian" ? -20 : 20;
			GameObject walker = Walker(civilian, civilian, new Vector3(side, 0, 45), new Vector3(side, 0, 65), 2, 0);
			Part("body", new Vector3(0, 1, 0), walker, "Civilian", 0.5f).AddComponent<Hit_Body>().HitSound = hitSound;
		}
		GameObject car = Walker("Car", "Untagged", new Vector3(-40, 0, 30), new Vector3(-15, 0, 30), 3, 0);
		car.GetComponent<iMove>().Speed = 10;
		Make("tyre", new Vector3(0, 0.4f, 1), car.transform).AddComponent<tyrerotation>();
		Part("carBody", new Vector3(0, 1, 0), car, "Untagged", 1.5f).AddComponent<Hit_Normal>().HitSound = hitSound;

		Make("Point", new Vector3(0, 1, 0));
		GameObject spark = new GameObject("spark");
		spark.SetActive(false);
		GameObject drone = Make("droneBullet", new Vector3(12, 2, 0));
		drone.AddComponent<dronebulletmanage>().sparkbullet = spark;
		drone.AddComponent<Rigidbody>();
		drone.AddComponent<SphereCollider>().radius = 0.2f;

		GameObject marker = new GameObject("activateMe");
		marker.AddComponent<activateMe>();
		Make("projector", Vector3.zero, marker.transform).AddComponent<Projector>().enabled = false;
		GameObject dying = new GameObject("deathspeed");
		dying.AddComponent<Animation>();
		dying.AddComponent<deathspeed>().death = new AnimationClip { name = "death" };
		GameObject smoke = new GameObject("destroyme");
		smoke.AddComponent<ParticleEmitter>();
		smoke.AddComponent<destroyme>();
		new GameObject("dont").AddComponent<dont>();
		new GameObject("eng").AddComponent<eng>();
	}

	// A root with an iMove over points from start to end, waiting firstWait seconds at the first.
	static GameObject Walker(string name, string tag, Vector3 start, Vector3 end, int points, float firstWait)
	{
		GameObject root = Make(name, start, null, tag);
		iMove walker = root.AddComponent<iMove>();
		walker.Points = new Transform[points];
		walker.StopAtPoint = new float[points];
		walker.StopAtPoint[0] = firstWait;
		for (int i = 0; i < points; i++) walker.Points[i] = Make(name + " point" + i, start + (end - start) * (i / (float)(points - 1))).transform;
		return root;
	}

	static GameObject Part(string name, Vector3 offset, GameObject root, string tag, float radius)
	{
		GameObject part = Make(name, offset, root.transform, tag);
		part.AddComponent<SphereCollider>().radius = radius;
		return part;
	}
}
