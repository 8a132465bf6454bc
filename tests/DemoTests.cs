using System.Linq;
using UnityEngine;
using VacuumShaders.CurvedWorld;
using Xunit;
using Random = UnityEngine.Random;

// The demo scenes of the three assets and the custom GUI button, through the host's builders.
public class DemoTests : SceneTest
{
	static float Z(string name) { return Find(name).transform.position.z; }
	static string Drawn { get { return string.Join("\n", GUI.drawn); } }

	// The character's items are equipped at start (the unknown ID skipped), a random one on
	// click, a slot click picks its item up and the next puts it back; the viewport follows the markers.
	[Fact]
	public void NGUIExamplesEquipItemsAndFitTheViewport()
	{
		Random.InitState(1);
		Host.Load("NGUIExamples");
		Host.Frames(1);
		GameObject character = Find("Character");
		var equipment = character.GetComponent<InvEquipment>();
		InvGameItem sword = equipment.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Equal(1, sword.id);
		Assert.InRange(sword.itemLevel, 1, 5);
		InvGameItem shield = equipment.GetItem(InvBaseItem.Slot.Shield);
		Assert.Equal("Shield", shield.baseItem.name);
		Assert.Contains("Warning: Can't resolve the item ID of 99", log.ToString());
		Assert.Null(character.GetComponent<EquipItems>());
		Assert.Equal("Sword", TextOf("WeaponItem"));

		Run("click WeaponSlot\nframes 1");
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Weapon));
		Assert.Equal("", TextOf("WeaponItem"));
		Run("click WeaponSlot\nframes 1");
		Assert.Same(sword, equipment.GetItem(InvBaseItem.Slot.Weapon));

		Run("click EquipRandom");
		InvGameItem random = new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body }.Select(equipment.GetItem).Single(i => i != null && i != sword && i != shield);
		Assert.Equal(InvDatabase.list[0].items.IndexOf(random.baseItem), random.id);

		// The main camera at (0, 0, -10) sees the markers (-4, 2) and (2, -3) at pixels (390.6, 484.7) and (764.7, 172.9).
		Camera viewport = Find("ViewportCamera").GetComponent<Camera>();
		Assert.Equal(0.305f, viewport.rect.x, 3);
		Assert.Equal(0.240f, viewport.rect.y, 3);
		Assert.Equal(0.292f, viewport.rect.width, 3);
		Assert.Equal(0.433f, viewport.rect.height, 3);
		Assert.Equal(0.433f, viewport.orthographicSize, 3);
	}

	[Fact]
	public void EquipItemsAddsTheEquipmentWhenTheObjectHasNone()
	{
		Host.Load("NGUIExamples");
		var extra = new GameObject("Extra");
		extra.AddComponent<EquipItems>().itemIDs = new[] { 3 };
		Host.Frames(1);
		Assert.Equal("Plate", extra.GetComponent<InvEquipment>().GetItem(InvBaseItem.Slot.Body).baseItem.name);
	}

	// The player moves a lane a key, eased, and no further than the edge lanes; the camera
	// follows its z; the chunks scroll at 10 a second and are removed past x 110.
	[Fact]
	public void CurvedWorldRunnerMovesLanesAndScrollsChunks()
	{
		Host.Load("CurvedWorldRunner");
		Run("frames 1\nkey A");
		Assert.InRange(Z("Player"), -5f, -0.5f);
		Run("seconds 1\nkey A\nseconds 1");
		Assert.Equal(-5f, Z("Player"), 2);
		Assert.Equal(-5f, Z("Main Camera"), 2);
		Run("key D\nseconds 1\nkey RightArrow\nseconds 1\nkey D\nseconds 1");
		Assert.Equal(4f, Z("Player"), 2);
		Assert.Equal(4f, Z("Main Camera"), 2);
		Assert.Equal(-40f + 10 * Time.time, Find("Chunk0").transform.position.x, 1);
		Until(() => Find("Chunk2") == null, 1);
		Assert.InRange(Time.time, 5f, 5.15f);
	}

	// The camera keeps within 20 of the centre; three animals are spawned within 5 s and
	// wander on from destination to destination; FPS shows the frame rate.
	[Fact]
	public void CurvedWorldParkMovesTheCameraSpawnsAnimalsThatWanderAndShowsTheFrameRate()
	{
		Random.InitState(2);
		Host.Load("CurvedWorldPark");
		Run("key A 3\nkey W 1");
		Assert.Equal(0, (Find("Main Camera").transform.position - new Vector3(-10, 10, -20)).magnitude, 3);
		Run("key S 1\nkey D 0.5");
		Assert.Equal(0, (Find("Main Camera").transform.position - new Vector3(0, 10, -15)).magnitude, 3);
		Assert.Contains("label 60 fps", Drawn);

		Until(() => Runtime.objects.Count(go => go.name.EndsWith("(Clone)")) == 3, 5);
		Agent.mainSpeed = 20;
		try
		{
			Transform animal = Runtime.objects.First(go => go.name.EndsWith("(Clone)")).transform;
			float path = 0;
			for (int i = 0; i < 600; i++)
			{
				Vector3 from = animal.position;
				Host.Frames(1);
				path += (animal.position - from).magnitude;
				Assert.InRange(animal.position.magnitude, 0, 35.01f);
			}
			Assert.True(path > 70, "one destination is at most 35 away, so the animal went on to others: " + path);
		}
		finally { Agent.mainSpeed = 1; }
	}

	// The ball falls through a ground tagged Player, is put back above the centre below
	// -20, and gets an impulse up (slowing its fall) from the ground once it is untagged.
	[Fact]
	public void FootballIsPushedByAnythingButThePlayerAndPutBackWhenItFalls()
	{
		Host.Load("CurvedWorldPark");
		Find("Ground").tag = "Player";
		Transform ball = Find("Football").transform;
		Rigidbody body = ball.GetComponent<Rigidbody>();
		float lowest = 3;
		Until(() => { Assert.True(body.velocity.y <= 0); lowest = Mathf.Min(lowest, ball.position.y); return ball.position.y > lowest + 1; }, 5);
		Assert.True(lowest < -20);
		Assert.InRange(ball.position.y, 3f, 7f);
		Assert.InRange(ball.position.x, -5f, 5f);
		Find("Ground").tag = "Untagged";
		float fastest = 0;
		Until(() => body.velocity.y > (fastest = Mathf.Min(fastest, body.velocity.y)), 2);
		Assert.InRange(ball.position.y, -1.5f, 0.5f);
	}

	// The explosion goes after its 2 s; the sparks are turned at random; the light's and
	// the particles' loops keep running; the billboard's copy of the mesh faces the camera; the wall takes a click.
	[Fact]
	public void WarFXHelpersDeleteTurnFlickerAndFaceTheCamera()
	{
		Random.InitState(3);
		Host.Load("WarFX");
		Assert.NotEqual(0f, Find("Sparks").transform.eulerAngles.y);
		Host.Seconds(1.9f);
		Assert.NotNull(Find("Explosion"));
		var flicker = Find("Light").GetComponent<WFX_LightFlicker>();
		var timers = Enumerable.Range(0, 12).Select(_ => { Host.Frames(1); return Private<float>(flicker, "timer"); }).ToArray();
		Assert.True(timers.Distinct().Count() > 2 && timers.All(t => t > -0.02f && t <= 0.05f), string.Join(" ", timers));
		Assert.Null(Find("Explosion"));
		Assert.Contains(Find("Shuriken").GetComponent<WFX_AutoDestructShuriken>().coroutines, c => c.methodName == "CheckIfAlive" && !c.done);

		Vector3[] before = { new Vector3(-1, -1, 0), new Vector3(1, -1, 0), new Vector3(0, 1, 0) };
		Mesh original = new Mesh { vertices = (Vector3[])before.Clone() };
		Transform smoke = new GameObject("Smoke2").transform;
		smoke.gameObject.AddComponent<ParticleSystemRenderer>().mesh = original;
		smoke.gameObject.AddComponent<WFX_ParticleMeshBillboard>();
		smoke.eulerAngles = new Vector3(0, 90, 0);
		Host.Frames(1);
		Mesh copy = smoke.GetComponent<ParticleSystemRenderer>().mesh;
		Assert.NotSame(original, copy);
		Assert.Equal(before, original.vertices);
		Vector3 expected = Quaternion.Inverse(smoke.rotation) * (Camera.main.transform.rotation * before[1]);
		Assert.True((copy.vertices[1] - expected).magnitude < 1e-4f, copy.vertices[1] + " " + expected);

		Run("click Wall\nframes 1");
		Assert.DoesNotContain("Exception", log.ToString());
	}

	// The button slides in from the left after its delay to 40% of the screen, is drawn with
	// the pressed frame 2 pixels lower while held, reports one release over it, and slides out and back.
	[Fact]
	public void Button3SlidesInReportsAReleaseOnceAndSlidesOutAndBack()
	{
		Host.Load("Button3");
		Host.Frames(1);
		var button = Find("Button").GetComponent<Button3>();
		Assert.Contains("button_up at (x:-150.00, y:288.00, width:256.00, height:72.00)", Drawn);
		Host.Seconds(1.25f);
		Assert.Contains("button_up at (x:512.00, y:288.00", Drawn);

		Host.Press(640, 396);
		Assert.True(button.isHit());
		Assert.Contains("button_down at (x:512.00, y:290.00", Drawn);
		Host.Release();
		Assert.Contains("button_up at (x:512.00, y:288.00", Drawn);
		Assert.True(button.isHitReleased());
		Assert.False(button.isHitReleased());
		Run("tap 100 100");
		Assert.False(button.isHitReleased());

		button.DeActivate();
		Host.Seconds(0.4f);
		Assert.Contains("button_up at (x:", Drawn);
		Host.Seconds(0.4f);
		Assert.False(button.isActivate());
		Assert.Equal("", Drawn);
		button.Activate();
		Host.Seconds(1.3f);
		Assert.Contains("button_up at (x:512.00, y:288.00", Drawn);
	}
}
