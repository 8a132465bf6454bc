using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

// The game scene "MyGamePlay" as its tests drive it: the level builder is turned off so that each
// test lays, from the builder's own table of pieces, just what the hero should meet.
public abstract class GameSceneTest : SceneTest
{
	protected static Controller hero { get { return Find("Hero").GetComponent<Controller>(); } }
	protected static Vector3 At { get { return hero.transform.position; } }
	protected static Animation anim { get { return Find("HeroBoy").GetComponent<Animation>(); } }

	protected static void WaitIntros() { Until(() => hero.startCameraFollow, 15); }

	// Loads the scene with the level builder off, waits out the camera intros, and clicks Play.
	protected static void Begin(bool play = true)
	{
		Random.InitState(1);
		Host.Load("MyGamePlay");
		BgWorld.instance.enabled = false;
		WaitIntros();
		if (play) Run("click Play");
	}

	// A piece of the level builder's table, laid dz ahead of the hero at x as BgWorld lays it.
	protected static GameObject Lay(int id, float x, float dz, Quaternion rot = default(Quaternion))
	{
		GameObject prefab = BgWorld.instance.hurdlePrefabs[id];
		GameObject go = Object.Instantiate(prefab, new Vector3(x, 0, At.z + dz), rot == default(Quaternion) ? Quaternion.identity : rot);
		go.name = prefab.name;
		ItemAnimateCtrl a = go.GetComponent<ItemAnimateCtrl>();
		if (a != null) a.PlayAnimation(go.GetComponent<Collider>());
		return go;
	}
}
