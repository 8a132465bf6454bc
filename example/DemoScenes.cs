// The demo scenes of the three assets and the custom GUI button: the objects their scripts find or
// are handed, with blank art and plain placeholder prefabs.
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld;
using static GamePlayScene;

public static class DemoScenes
{
	public static void Register()
	{
		Host.Register("NGUIExamples", NGUIExamples);
		Host.Register("CurvedWorldRunner", CurvedWorldRunner);
		Host.Register("CurvedWorldPark", CurvedWorldPark);
		Host.Register("WarFX", WarFX);
		Host.Register("Button3", Button3Demo);
	}

	static Camera MainCamera(float x, float y, float z)
	{
		GameObject go = Obj("Main Camera", null, x, y, z);
		go.tag = "MainCamera";
		return go.AddComponent<Camera>();
	}

	// The item database, a character that equips two items and an unknown ID at start, a button
	// that equips a random one, a slot for each of its items, and a camera whose viewport the
	// two corner markers give.
	static void NGUIExamples()
	{
		MainCamera(0, 0, -10);
		InvDatabase db = Obj("Database", null).AddComponent<InvDatabase>();
		db.items.Add(new InvBaseItem { id = 1, name = "Sword", slot = InvBaseItem.Slot.Weapon, minItemLevel = 1, maxItemLevel = 5 });
		db.items.Add(new InvBaseItem { id = 2, name = "Shield", slot = InvBaseItem.Slot.Shield, minItemLevel = 2, maxItemLevel = 8 });
		db.items.Add(new InvBaseItem { id = 3, name = "Plate", slot = InvBaseItem.Slot.Body, minItemLevel = 4, maxItemLevel = 10 });
		GameObject character = Obj("Character", null);
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		character.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 99 };
		Obj("EquipRandom", null).AddComponent<EquipRandomItem>().equipment = equipment;
		foreach (InvBaseItem.Slot s in new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body })
		{
			UIEquipmentSlot slot = Obj(s + "Slot", null).AddComponent<UIEquipmentSlot>();
			slot.equipment = equipment;
			slot.slot = s;
			Obj(s + "Item", slot.transform).AddComponent<Text>();
		}
		UIViewport viewport = Obj("ViewportCamera", null).AddComponent<Camera>().gameObject.AddComponent<UIViewport>();
		viewport.topLeft = Obj("TopLeft", null, -4, 2, 0).transform;
		viewport.bottomRight = Obj("BottomRight", null, 2, -3, 0).transform;
	}

	// The lane runner: the player, the camera that follows it, and road chunks that scroll past.
	static void CurvedWorldRunner()
	{
		Obj("GameManager", null).AddComponent<GameManager>();
		GameObject player = Obj("Player", null);
		player.tag = "Player";
		player.AddComponent<Player>();
		MainCamera(-12, 6, 0).gameObject.AddComponent<PlayerCamera>();
		for (int i = 0; i < 3; i++) Obj("Chunk" + i, null, 50 * i - 40).AddComponent<MoveElement_Chunk>();
	}

	// The park: a camera that moves with the keys, a spawner of animals that wander, a ball on the
	// ground, and the frame rate.
	static void CurvedWorldPark()
	{
		MainCamera(0, 10, -10).gameObject.AddComponent<CameraMove>().speed = 10;
		Spawner spawner = Obj("Spawner", null).AddComponent<Spawner>();
		spawner.spawnCount = 3;
		spawner.bunny = Animal("bunny");
		spawner.bear = Animal("bear");
		spawner.hellephant = Animal("hellephant");
		Obj("Ground", null, 0, -0.5f).AddComponent<BoxCollider>().size = new Vector3(80, 1, 80);
		GameObject ball = Obj("Football", null, 0, 3, 0);
		ball.AddComponent<BoxCollider>();
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Football>();
		Obj("FPS", null).AddComponent<FPS>();
	}

	static GameObject Animal(string name)
	{
		GameObject prefab = Host.Prefab(name);
		prefab.AddComponent<NavMeshAgent>();
		prefab.AddComponent<Agent>();
		return prefab;
	}

	// The effects: one that is deleted after its delay, one turned at random, a flickering light,
	// a particle system, a mesh billboard and the wall that takes clicks.
	static void WarFX()
	{
		MainCamera(0, 2, -10).transform.eulerAngles = new Vector3(10, 30, 0);
		GameObject demo = Obj("Demo", null);
		demo.AddComponent<WFX_Demo>();
		GameObject wall = Obj("Wall", null, 0, 0, 5);
		wall.AddComponent<BoxCollider>();
		wall.AddComponent<WFX_Demo_Wall>().demo = demo.GetComponent<WFX_Demo>();
		Obj("Explosion", null).AddComponent<WFX_Demo_DeleteAfterDelay>().delay = 2;
		Obj("Sparks", null).AddComponent<WFX_Demo_RandomDir>();
		GameObject light = Obj("Light", null, 0, 3, 0);
		light.AddComponent<Light>();
		light.AddComponent<WFX_LightFlicker>();
		Obj("Shuriken", null).AddComponent<ParticleSystem>().gameObject.AddComponent<WFX_AutoDestructShuriken>();
		GameObject smoke = Obj("Smoke", null, 1, 1, 0);
		smoke.AddComponent<ParticleSystemRenderer>().mesh = new Mesh { name = "Quad", vertices = new[] { new Vector3(-0.5f, -0.5f, 0), new Vector3(0.5f, -0.5f, 0), new Vector3(-0.5f, 0.5f, 0), new Vector3(0.5f, 0.5f, 0) } };
		smoke.AddComponent<WFX_ParticleMeshBillboard>();
	}

	// A button that slides in from the left, half a second after the start.
	static void Button3Demo()
	{
		Button3 button = Obj("Button", null).AddComponent<Button3>();
		button.X = 40;
		button.Y = 40;
		button.W = 20;
		button.H = 10;
		button.initialDelay = 0.5f;
		button.frames.Add(new Texture2D(256, 72) { name = "button_up" });
		button.frames.Add(new Texture2D(256, 72) { name = "button_down" });
	}
}
