/*
 * Drives an item's animation and scripted motion as the player approaches. PlayAnimation picks a
 * looping clip or starts a coroutine from animType, then starts MovItem if movType is set. The
 * coroutines read the player's position each frame from BgWorld and divide the distance by
 * GameAttribute's speed to estimate the seconds until arrival. They act once that estimate drops
 * below a threshold. Start should run first, because it finds the dust child, sets dustTime and
 * applies level overrides.
 */
using UnityEngine;

public class ItemAnimateCtrl : MonoBehaviour  
{
	public static ItemAnimateCtrl instance;
	public ItemAnimateCtrl.AnimType animType ;
	public ItemAnimateCtrl.MovType movType;
	public Transform dust;
	public Transform dusts;
	/// <summary>
	/// Seconds of remaining player travel at which the fall and disappear sequences fire; at 0 the
	/// trigger cannot fire while the time estimate stays non-negative.
	/// </summary>
	public float transTime = 0;
	/// <summary>
	/// Height added to the item's y when the fly2fall sequence begins.
	/// </summary>
	public float flyHeight = 0;
	/// <summary>
	/// Ground height, above y = 0, at which a fly2fall item is stopped and snapped.
	/// </summary>
	public float offset = 0;
	public GameObject fire;
	/// <summary>
	/// How long the dust effect stays active; Start sets it from the child that was found, and it
	/// stays 0 if none matches.
	/// </summary>
	private float dustTime;
	public static ItemAnimateCtrl inst;
	[System.Serializable]
	public class AnimationSet
	{
		public AnimationClip animation;
		public float speedAnimation = 1f;		
	}
	
	public AnimationSet 	idle;
	public AnimationSet 	walk;
	public AnimationSet 	run1;
	public AnimationSet 	run2;
	
	public AnimationSet 	fly;
	public AnimationSet 	fall;
	public AnimationSet 	dead;
	public AnimationSet 	idle2;
	
	/// <summary>
	/// Final position that fly2fall moves the item to once its sequence ends.
	/// </summary>
	public Vector3 resetPos = new Vector3(-300, -300, -300);
	
	public enum AnimType
	{
		Null,
		idle,	
		walk,
		run1,
		run2,

		idle2fall,
		fly2fall,
		idle2disapear,

		idle2,
	}
	public enum MovType
	{
		Null,
		leftRight,
		fwdSlowSpeed,
		fwdMedSpeed,
	}
	// Use this for initialization
	public void Start () 
	{		
		inst = this;
	
		// Only the first matching child name is used, and stoneUpDust goes into dusts rather than
		// dust; with no match, dust and dusts keep their inspector values.
		if (transform.FindChild("stoneDust") != null)
		{
			dust = transform.FindChild("stoneDust").transform;
			dust.gameObject.SetActive(false);
			dustTime = 1.5f;			
		}
		else if (transform.FindChild("treeDust") != null)
		{
			dust = transform.FindChild("treeDust").transform;
			dust.gameObject.SetActive(false);
			dustTime = 1.25f;			
		}
		else if (transform.FindChild("fallsharpdust") != null)
		{
			dust = transform.FindChild("fallsharpdust").transform;
			dust.gameObject.SetActive(false);
			dustTime = 1.25f;			
		}
		else if (transform.FindChild("arrowdust") != null)
		{
			dust = transform.FindChild("arrowdust").transform;
			dust.gameObject.SetActive(false);
			dustTime = 1.25f;			
		}
		else if (transform.FindChild("stoneUpDust") != null)
		{
			dusts = transform.FindChild("stoneUpDust").transform;
			dusts.gameObject.SetActive(false);
			dustTime = 1.25f;			
		}
		// On level 9, with transTime 2 and a speed of 10, a fall triggers once the player is
		// within 20 units.
		if (gameDb.getLevel () == 9) {
			offset = 3.8f;
			transTime = 2;
		}

	}
	public void PlayAnimation(Collider col)
	{		
		if (animType == AnimType.idle )
		{						
			GetComponent<Animation>().CrossFade(idle.animation.name, 0.1f);   
			GetComponent<Animation>().wrapMode = WrapMode.Loop;  
		}		
		else if (animType == AnimType.walk )
		{						
			GetComponent<Animation>().CrossFade(walk.animation.name, 0.1f);   
			GetComponent<Animation>().wrapMode = WrapMode.Loop;  
		}		
		else if (animType == AnimType.run1 )
		{						
			GetComponent<Animation>().Play (run1.animation.name);   
			GetComponent<Animation>().wrapMode = WrapMode.Loop;  
		}		
		else if (animType == AnimType.run2 )
		{						
			GetComponent<Animation>().Play(run2.animation.name);   
			GetComponent<Animation>().wrapMode = WrapMode.Loop;  
		}		
		else if (animType == AnimType.idle2fall )
		{						
			// Stopping by name before starting keeps a repeated PlayAnimation call from running
			// two copies of the same sequence; col is passed as the coroutine argument.
			StopCoroutine("PlayIdleFallAnim");
			StartCoroutine("PlayIdleFallAnim",col);   
			
		}
		
		else if (animType == AnimType.fly2fall )
		{						
			StopCoroutine("PlayFlyFallAnim");
			StartCoroutine("PlayFlyFallAnim",col);   			
		}
		else if (animType == AnimType.idle2disapear )
		{						
			StopCoroutine("PlayIdleDisapearAnim");
			StartCoroutine("PlayIdleDisapearAnim");   			
		}

		// This is a separate if rather than an else-if, but since animType holds one value, only
		// idle2 reaches it.
		if (animType == AnimType.idle2 )
		{						
			GetComponent<Animation>().CrossFade(idle2.animation.name, 0.1f);   
			GetComponent<Animation>().wrapMode = WrapMode.Loop;  
		}

		if (movType != MovType.Null)
		{
			StopCoroutine("MovItem");
			StartCoroutine("MovItem");  
		}

	}
	
	/// <summary>
	/// Loops idle until the player is close enough in time, then plays fall once, waits 0.4 s, and
	/// shows dust and then dusts for dustTime each.
	/// </summary>
	System.Collections.IEnumerator PlayIdleFallAnim(Collider col )
	{
		bool en = true;
		float dist = 0;
		GetComponent<Animation>().CrossFade(idle.animation.name , 0.1f);    
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		while (en)
		{
			Vector3 d0 = BgWorld.instance.player.transform.position;		
			Vector3 d1 = transform.position;
			dist = (d0 - d1).magnitude;	
			
			// For example, a distance of 30 at speed 10 gives 3 s; with transTime 2 the loop keeps
			// waiting until the distance is under 20.
			float tim = dist / GameAttribute.gameAttribute.speed;
			if (tim < transTime)
			{
				en = false;
			}
			yield return 0;	
		}
		
		GetComponent<Animation>().CrossFade(fall.animation.name , 0.1f);    
		GetComponent<Animation>().wrapMode = WrapMode.Default;   
		yield return new WaitForSeconds( 0.4f);   
		
		if (dust != null)
		{
			dust.gameObject.SetActive(true);
			yield return new WaitForSeconds( dustTime );  
			dust.gameObject.SetActive(false);
			
		}
		if (dusts != null)
		{
			dusts.gameObject.SetActive(true);
			yield return new WaitForSeconds( dustTime );  
			dusts.gameObject.SetActive(false);
			
		}
		

		
	}
	
	/// <summary>
	/// Hides the mesh under col, lifts the item by flyHeight and lets physics move it. When the
	/// player nears, it shows the mesh, turns on gravity and waits for landing. It then runs the
	/// dust, fire and collider steps and parks the item at resetPos.
	/// </summary>
	System.Collections.IEnumerator PlayFlyFallAnim(Collider col )
	{
		bool en = true;
		float dist = 0;
		col.GetComponentInChildren<MeshRenderer>().enabled = false;
		GetComponent<Rigidbody>().isKinematic = false;
		
		Vector3 d0 = BgWorld.instance.player.transform.position;
		Vector3 pos = transform.position;
		pos.y += flyHeight;		
		transform.position = pos;		
		while (en)
		{			
			d0 = BgWorld.instance.player.transform.position;		
			Vector3 d1 = transform.position;
			dist = (d0 - d1).magnitude;	
			
			float tim = dist / GameAttribute.gameAttribute.speed;
			if (tim < transTime)
			{
				en = false;
			}
			yield return 0;	
		}
		if (fire != null)
		{
			fire.SetActive(true);									
		}
		col.GetComponentInChildren<MeshRenderer>().enabled = true;
		GetComponent<Rigidbody>().useGravity = true;									
		// Adds a small downward push on top of gravity so the drop starts at once.
		GetComponent<Rigidbody>().AddForce(Physics.gravity * 0.1f);												

		en = true;
		d0 = new Vector3(0, 0, 0);		
		while (en)
		{
			Vector3 d1 = 	transform.position;	
			
			
			// d0 now serves as the ground reference at y = 0, so landing means y <= offset.
			d0.y = 0;			
			if( d1.y <= d0.y +offset )
			{
				en = false;
				if (GameData.LoadSound() == "true") 
				{
					SoundManager.instance.PlayingSound ("stonefall");
				}
				if (dust != null)
				{
					dust.gameObject.SetActive(true);
				}
				GetComponent<Rigidbody>().useGravity = false;	
				GetComponent<Rigidbody>().isKinematic = true;
				// Snaps to exactly offset, since the final physics step can carry the item below
				// it.
				d1.y = d0.y +offset;
				transform.position = d1;
			}
			yield return 0;	
		}
						
		if (dust != null)
		{
			yield return new WaitForSeconds( dustTime );  
			dust.gameObject.SetActive(false);
		}	
		// These waits run one after another, so dust, then 5 s of fire, then 5 s before the
		// collider is re-enabled, add up before the reset.
		if (fire != null)
		{
			yield return new WaitForSeconds(5);  						
			fire.gameObject.SetActive(false);									
		}
		if (col.GetComponent<BoxCollider>() != null)
		{					
			yield return new WaitForSeconds(5);  						
			col.GetComponent<BoxCollider>().enabled = true;					
		}
		transform.position = resetPos;
		
	}

	

	/// <summary>
	/// Waits for the player with physics active, then turns on gravity, plays fall and waits a few
	/// frames plus one second. It then freezes the rigidbody again.
	/// </summary>
	System.Collections.IEnumerator PlayIdleDisapearAnim()
	{
		bool en = true;
		float dist = 0;
		GetComponent<Rigidbody>().isKinematic = false;	
		GetComponent<Animation>().CrossFade(idle.animation.name , 0.1f);    
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		while (en)
		{
			Vector3 d0 = BgWorld.instance.player.transform.position;		
			Vector3 d1 = transform.position;
			dist = (d0 - d1).magnitude;	
			
			float tim = dist / GameAttribute.gameAttribute.speed;
			if (tim < transTime)
			{
				en = false;
			}
			yield return 0;	
		}
		GetComponent<Rigidbody>().useGravity = true;	
		GetComponent<Animation>().CrossFade(fall.animation.name , 0.1f);    
		GetComponent<Animation>().wrapMode = WrapMode.Default;
		// Waits one frame per clip: 3 clips give 3 frames (cnt 2, 1, 0), and 0 clips still give
		// one frame.
		int cnt =  GetComponent<Animation>().GetClipCount();
		en = true;
		while (en)
		{
			cnt--;
			if (cnt <= 0 )
			{
				en = false;
			}
			yield return 0;	
		}
		
		yield return new WaitForSeconds( 1f );  
		GetComponent<Rigidbody>().useGravity = false;	
		GetComponent<Rigidbody>().isKinematic = true;
		
	}
	
	public void PlayDeadAnimation()
	{		
		GetComponent<Animation>().CrossFade(dead.animation.name , 0.1f);    
		// Once plays the clip a single time without looping.
		GetComponent<Animation>().wrapMode = WrapMode.Once;    
	}
	
	public void PlayfallAnimation()
	{		
		GetComponent<Animation>().CrossFade(fall.animation.name , 0.1f);    
		GetComponent<Animation>().wrapMode = WrapMode.Once;    
	}
	

	
	public void PlayAnimationEnd()
	{		
		GetComponent<Animation>().CrossFade(dead.animation.name , 0.1f);    
		GetComponent<Animation>().wrapMode = WrapMode.Once;    
		
	}

	/// <summary>
	/// Forward move types are handed to Item at once. leftRight first waits until the player is
	/// under 4 s away, which at speed 10 means within 40 units.
	/// </summary>
	System.Collections.IEnumerator MovItem()
	{
		bool en = true;
		float dist = 0;
		float tim = 0;

		
		if (movType == MovType.fwdSlowSpeed)
		{
			
			gameObject.GetComponent<Item>().MovItemSlow();		
		}
		else if (movType == MovType.fwdMedSpeed)
		{
			gameObject.GetComponent<Item>().MovItemMed();
		}
		else if (movType == MovType.leftRight)
		{		
			
			while (en)
			{
				Vector3 d0 = BgWorld.instance.player.transform.position;		
				Vector3 d1 = transform.position;
				dist = (d0 - d1).magnitude;	
				
				tim = dist / GameAttribute.gameAttribute.speed;
				if (tim < 4)
				{
					en = false;
				}
				yield return 0;	
			}
			gameObject.GetComponent<Item>().MovItemLeftRight();		
			
		}
		yield return 0;
		
		

	}

	/// <summary>
	/// If both clips are set, idle is faded in after idle2, so idle is the one that takes effect.
	/// </summary>
	public  void reset () {
	
		if (idle2.animation) {		
			GetComponent<Animation> ().CrossFade (idle2.animation.name, 0.1f);    			
		}
		if (idle.animation) {		
			GetComponent<Animation> ().CrossFade (idle.animation.name, 0.1f);    
			GetComponent<Animation> ().wrapMode = WrapMode.Loop;
		}
	}
}
