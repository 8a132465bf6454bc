using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The level builder. At Start it builds the hurdle table (GameStyles) and the background table
/// (BgStyles), found on this object; then, as the player runs, it lays patterns picked at random
/// from them ahead of the player along its heading, and removes pieces left well behind.
/// The host fills hurdlePrefabs and bgPrefabs, indexed by the ids that the tables place; an id
/// with no prefab places nothing.
/// </summary>
public class BgWorld : MonoBehaviour
{
	public static BgWorld instance;
	public GameObject player;
	public GameObject[] hurdlePrefabs;
	public GameObject[] bgPrefabs;

	private const float rowStep = 4f;
	// Rows 0 to 11 make one pattern, so each pattern takes 48 units of the run.
	private const float styleLength = 12 * rowStep;
	// The first pattern after a start or a turn begins this far ahead of the player.
	private const float startGap = 50f;
	// Patterns are laid until the cursor is this far ahead of the player.
	private const float layAhead = 100f;
	// Pieces this far behind the player are removed.
	private const float removeBehind = 30f;
	// A move longer than this in one frame is a restart, not a run.
	private const float jumpBack = 15f;

	private GameStyles hurdleStyles;
	private BgStyles bgStyles;
	private Controller hero;
	private List<GameObject> pieces = new List<GameObject>();
	// The middle-lane point where the next pattern's row 0 goes, and the run direction there.
	private Vector3 cursor;
	private Vector3 heading;
	private Vector3 lastPos;
	private int lastLife;
	private bool restart = true;

	// Set in Awake, because the laid pieces' ItemAnimateCtrl reads it.
	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		hurdleStyles = GetComponent<GameStyles>();
		bgStyles = GetComponent<BgStyles>();
		hurdleStyles.initHurdlesStyles();
		bgStyles.initBGStyles();
		hero = player.GetComponent<Controller>();
		lastPos = player.transform.position;
		lastLife = GameAttribute.gameAttribute.life;
	}

	void Update()
	{
		Vector3 pos = player.transform.position;
		// A new run puts the hero somewhere else, and a revive (life back from 0) may put it near
		// where it died: either way the old track goes and a new one is laid.
		int life = GameAttribute.gameAttribute.life;
		if ((pos - lastPos).magnitude > jumpBack || life > lastLife)
		{
			foreach (GameObject piece in pieces)
			{
				Destroy(piece);
			}
			pieces.Clear();
			restart = true;
		}
		lastPos = pos;
		lastLife = life;
		// Patterns are laid as the hero runs: nothing comes toward it before Play, while paused or
		// while a camera intro runs (a Restart replays them with the run still playing).
		if (!hero.isPlaying || GameAttribute.gameAttribute.intro1Start || GameAttribute.gameAttribute.intro2Start)
		{
			return;
		}

		// The heading is Controller's: straight along +z, right along +x, left along -x. Nothing is
		// laid during a turn; after it the patterns go on along the new heading.
		Vector3 h;
		if (hero.moveStyle == Controller.MOVING_STRAIGHT)
			h = Vector3.forward;
		else if (hero.moveStyle == Controller.MOVING_RIGHT)
			h = Vector3.right;
		else if (hero.moveStyle == Controller.MOVING_LEFT)
			h = Vector3.left;
		else
			return;

		if (restart || h != heading)
		{
			heading = h;
			cursor = pos + heading * startGap;
			cursor.y = 0;
			// The cursor sits on the middle lane, which lies on x when running along z and on z
			// when running along x.
			if (heading.z != 0)
				cursor.x = hero.posMiddleRef;
			else
				cursor.z = hero.posMiddleRef;
			restart = false;
		}

		while (Vector3.Dot(cursor - pos, heading) < layAhead)
		{
			Lay(hurdleStyles.StyleObj, hurdlePrefabs);
			Lay(bgStyles.BgStyleObj, bgPrefabs);
			cursor += heading * styleLength;
		}

		for (int i = pieces.Count - 1; i >= 0; i--)
		{
			if (Vector3.Dot(pieces[i].transform.position - pos, heading) < -removeBehind)
			{
				Destroy(pieces[i]);
				pieces.RemoveAt(i);
			}
		}
	}

	/// <summary>
	/// Lays a pattern picked at random among the filled ones at the cursor. Lanes 0, 2 and 4 are
	/// left, middle and right, Controller.refOff apart; row r is r x 4 along the heading; the
	/// offsets are in the same run-relative frame.
	/// </summary>
	void Lay(BaseStyleHurdles[] styles, GameObject[] prefabs)
	{
		BaseStyleHurdles style;
		do
		{
			style = styles[Random.Range(0, styles.Length)];
		} while (style.chars.Count == 0);

		Quaternion rot = Quaternion.LookRotation(heading);
		foreach (BaseStyleHurdles.Char c in style.chars)
		{
			// A turn piece is laid only on a straight run: Controller has no way out of a turn
			// toward the side the run already heads (a right turn while running along +x).
			if (c.id >= prefabs.Length || prefabs[c.id] == null || heading != Vector3.forward && prefabs[c.id].GetComponent<TurnItem>() != null)
			{
				continue;
			}
			Vector3 local = new Vector3((c.lane - 2) * Controller.refOff / 2, 0, c.row * rowStep) + c.offset + style.styleOffset;
			GameObject go = Instantiate(prefabs[c.id], cursor + rot * local, rot * Quaternion.Euler(c.angle));
			go.name = prefabs[c.id].name;
			pieces.Add(go);

			ItemAnimateCtrl anim = go.GetComponent<ItemAnimateCtrl>();
			if (anim != null)
			{
				anim.PlayAnimation(go.GetComponent<Collider>());
			}
			// A laid coin spins.
			ItemRotate spin = go.GetComponentInChildren<ItemRotate>();
			if (spin != null)
			{
				spin.PlayCoin();
			}
		}
	}
}
