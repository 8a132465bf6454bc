using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class Button3 : MonoBehaviour{
	public int X;
	public int Y;
	public int W;
	public int H;
	public bool ignoreH = false;
	public bool ignoreW = false;
	public float initialDelay =0;
	public movFrom moveFrom;
	public startOpt startOption = startOpt.onStart;
	public List<Texture> frames = new List<Texture>();
	
	public float shortTransitTime= .75f;
	float longTransitTime = .45f;
	Rect pos;
	int curFrame;
	
	bool hit;
	bool hitReleased;
	
	float sw;
	float sh;
	float effOff;
	Rect origPos;
	Vector2 startPos;
	Vector2 endPos;
	public enum movFrom{Left, Right, Up, Down};
	public enum startOpt{onStart, onActivate};
	bool active ;	//Is the button active? ONLY IF IT IS DRAW AND CHECK
	
	bool useTouch;	//set this to true if you want to use touch instead of mouse
	
	Composition cp;
	// Use this for initialization
	void Start () 
	{
		sw = Screen.width;
		sh = Screen.height;
		cp = new Composition();
		pos.x = cp.calcX(X, "PER");
		pos.y = cp.calcY(Y, "PER");
		pos.width = cp.calcW(W, "PER");
		pos.height= cp.calcH(H, "PER");
		effOff =2f;
		
		if (ignoreH) 
		{
			pos.height = pos.width;
		} //should we ignore the height?
		// If both flags are set, the button ends up square at the width.
		if (ignoreW) 
		{
			pos.width = pos.height;
		} //should we ignore the width?
		
		
		origPos = pos;
		hit = false;
		hitReleased = false;
		if (moveFrom == movFrom.Left) 
		{
			startPos.x = -150;
			startPos.y = pos.y;
		} else if (moveFrom == movFrom.Right) 
		{
			startPos.x = Screen.width+100;
			startPos.y = pos.y;
		} else if (moveFrom == movFrom.Up) 
		{
			startPos.x = pos.x;
			startPos.y = -150;
		} else if (moveFrom == movFrom.Down) 
		{
			startPos.x = pos.x;
			startPos.y = Screen.height +100;
		}
		
		endPos.x = pos.x;
		endPos.y = pos.y;
		active = false;
		if (startOption == startOpt.onStart) 
		{
			pos.x = startPos.x;
			pos.y = startPos.y;
			active = true;
			StartCoroutine(MoveButtonBy(startPos, endPos, shortTransitTime));
		}
	}
	
	public void Activate()
	{
		// active stays true until Hide finishes, so a call made while the button is sliding away
		// is ignored.
		if (!active) 
		{
			pos.x = startPos.x; //move the button off screen
			pos.y = startPos.y;
			active = true; //set to active
			StartCoroutine(MoveButtonBy(startPos, endPos, shortTransitTime)); //move it over to its draw position
		}
	}
	public void DeActivate()
	{
		if (active) 
		{
			pos.x = endPos.x;
			pos.y = endPos.y;
			StartCoroutine(Hide(shortTransitTime));
		}
	}
	
	public bool isActivate()
	{
		return active; //let the outside world know whether we are active or not
	}
	public bool isHit ()
	{
		return hit;
	}
	public bool isHitReleased()
	{
		// Reading the release also clears it, so each release is reported to one call only.
		bool returnVal;
		returnVal = hitReleased;
		hitReleased = false;
		return returnVal;
	}
	
	bool hitTest(Vector3 pt)
	{
		bool returnVal = false;
		// Input positions count y up from the bottom but GUI rects count down from the top, so y
		// is flipped first; with sh = 1080, a mouse y of 1000 becomes 80.
		pt.y = sh - pt.y;
		if (pos.Contains(pt)) 
		{
			returnVal = true;
		} 
		return returnVal;
	}
	// Update is called once per frame
	void Update () 
	{
		if(active){
			if (useTouch)
				GetTouches();
			else
				GetClicks ();
		}
		
		
		if (curFrame == 1) 
		{
			hit = true;

		} else 
		{
			hit = false;

		}
	}
	
	void GetClicks()
	{
		if (Input.GetMouseButtonDown (0))
			ButtonPressed(Input.mousePosition);
		else if (Input.GetMouseButton (0)) 
		{
		}
		else if (Input.GetMouseButtonUp (0)) 
		{
			ButtonReleased (Input.mousePosition);
		} 
	}
	
	
	void GetTouches()
	{
		//cycle through the touch events
		foreach (Touch touch in Input.touches) 
		{
			if(touch.phase == TouchPhase.Began && touch.phase != TouchPhase.Canceled)
				ButtonPressed(Input.touches[0].position);
			else if(touch.phase == TouchPhase.Moved)
			{
			}
			else if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				ButtonReleased(Input.touches[0].position); 
			}
		}
		
		
	}
	
	void ButtonPressed(Vector3 mp)
	{
		if (hitTest(mp)) //check for hit
		{			
			curFrame = 1;
			setEffect();
		}
		//here we keep track of the state of the button, whether it was released or not
		 hitReleased = false;
	}
	
	
	void ButtonReleased(Vector3 mp)
	{	
		if (hitTest(Input.mousePosition)) 
		{
			hitReleased = true;
		}
		resetEffect();
		curFrame = 0;
	}
	
	
	void OnGUI()
	{
		GUI.depth = 0;
		if (active) 
		{
			// frames needs at least two entries: index 0 is drawn normally and index 1 while
			// pressed.
			GUI.DrawTexture(pos, frames[curFrame]);
		}
	}
	
	public void setEffect()
	{
		// A press shifts the button down by effOff (2 pixels), and resetEffect restores it.
		pos.y = pos.y + effOff;
	}
	
	public void resetEffect()
	{
		pos = origPos;
	}
	
	IEnumerator MoveButtonBy(Vector3 startPos, Vector2 endPos,  float time)
	{
		float i = 0f;
		// With time = 0.75, rate is about 1.33, so i reaches 1 after about 0.75 seconds.
		float rate= 1f / time;
		// The delay applies to every slide-in, including ones started by Activate.
		yield return new WaitForSeconds(initialDelay);
		while (i < 1.0) 
		{
			i += Time.deltaTime * rate;
			Vector3 tmpPos = Vector3.Lerp(startPos, endPos, i);
			pos.x = tmpPos.x;
			pos.y = tmpPos.y;
			yield return 0;
		}
		// Snapping to origPos also removes any pressed offset left over from a click during the
		// slide.
		pos = origPos;
	}
	
	
	
	IEnumerator Hide(float time)
	{
		float i = 0f;
		float rate= 1f / time;
		while (i < 1.0) 
		{
			//do the same thing as if we are moving out of the screen
			i += Time.deltaTime * rate;
			Vector3 tmpPos = Vector3.Lerp(endPos, startPos, i);
			pos.x = tmpPos.x;
			pos.y = tmpPos.y;
			yield return 0;
		}
		pos.x = endPos.x;
		pos.y = endPos.y;
		active = false;
	}
}
