/*
 * Slides the RectTransform of a Button's image between two anchored positions using LeanTween.
 * Start caches the Button, records the resting position, and may lock one axis of the target pos
 * to that resting value, depending on the x and y flags. StartAnimation and ReverseAnimation both
 * go through buttons. buttons records the requested direction in STATE and starts a move, either
 * toward pos or back to the recorded start, using the ease chosen in the Inspector for that
 * direction. curState lets other code ask which direction was last requested, and scale separately
 * grows the image threefold.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Needs a Button with an image on the same GameObject. If there is none, GetComponent in Start
/// returns null and the first use of but.image throws a NullReferenceException.
/// </summary>
public class UIAnimation : MonoBehaviour {

	public delegate void EventDelegate(BaseEventData baseEvent);
	
	/// <summary>
	/// These codes are stored in STATE and passed to buttons and curState. buttons treats any code
	/// other than StartAnim as a reverse move.
	/// </summary>
	private const int StartAnim = 1;
	private const int ReverseAnim = 2;
	
	/// <summary>
	/// Cached once in Start. Every tween in this class moves or scales but.image.rectTransform.
	/// </summary>
	private Button but;
	/// <summary>
	/// When true, Start calls StartAnimation right after recording the resting position, so the
	/// move toward pos begins as the scene starts, after delay.
	/// </summary>
	public bool MoveStart = false;

	[Header ("Position Setting")]
	public bool x;
	public bool y;
	/// <summary>
	/// Target anchoredPosition for the forward move. Example: the image rests at (-300, 40), pos is
	/// entered as (120, 999) and only x is set; Start turns pos into (120, 40), giving a purely
	/// horizontal slide.
	/// </summary>
	public Vector2 pos;

	[Header ("Tween Setting")]
	public float speed;
	public float delay = 0;
	
	/// <summary>
	/// Ease for the move toward pos. animationReverse, under the next header, picks the ease for
	/// the move back to startPos.
	/// </summary>
	[Header ("Start Animation")]
	public animationType animationIn;

	[Header ("Reverse Animation")]
	public animationType animationReverse;

	/// <summary>
	/// Last requested direction. It is 0 until Start runs, then ReverseAnim, then whatever buttons
	/// last received. It changes when a move is requested, not when the move finishes.
	/// </summary>
	private int STATE = 0;
	/// <summary>
	/// Anchored position recorded in Start. Every reverse move heads back to this point.
	/// </summary>
	private Vector2 startPos;
	private bool changeScale = false;

	/// <summary>
	/// Ease choices shown in the Inspector. buttons maps each member to the LeanTweenType of the
	/// same name. A member added here needs a matching branch in both chains of buttons; without
	/// one, no move starts for it.
	/// </summary>
	public enum animationType
	{
		notUsed,
		linear,
		easeOutQuad,
		easeInQuad,
		easeInOutQuad,
		easeInCubic,
		easeOutCubic,
		easeInOutCubic,
		easeInQuart,
		easeOutQuart,
		easeInOutQuart,
		easeInQuint,
		easeOutQuint,
		easeInOutQuint,
		easeInSine,
		easeOutSine,
		easeInOutSine,
		easeInExpo,
		easeOutExpo,
		easeInOutExpo,
		easeInCirc,
		easeOutCirc,
		easeInOutCirc,
		easeInBounce,
		easeOutBounce,
		easeInOutBounce,
		easeInBack,
		easeOutBack,
		easeInOutBack,
		easeInElastic,
		easeOutElastic,
		easeInOutElastic,
		easeSpring,
		easeShake,
		punch,
		once,
		clamp,
		pingPong,
		animationCurve
	}
	// Use this for initialization
	void Start () {
		// The public methods all rely on this cached Button. Calling any of them before Start has
		// run throws, because but is still null.
		but = GetComponent<Button>();

		// Marks the element as resting at its start position, so curState(ReverseAnim) is true
		// until the first StartAnimation.
		STATE = ReverseAnim;
		// With both axes free, pos is kept as entered. When neither flag is set, no branch matches
		// and pos is also kept unchanged.
		if(x && y)
		{
			
		}
		else if(x)
		{
			// Horizontal only: the target keeps the current y, so only x changes during the move.
			pos.y = but.image.rectTransform.anchoredPosition.y;
		}
		else if(y)
		{
			// Vertical only: the target keeps the current x, so only y changes during the move.
			pos.x = but.image.rectTransform.anchoredPosition.x;
		}

		// Recorded before the MoveStart call below, so startPos is the position before any move
		// has been requested.
		startPos = but.image.rectTransform.anchoredPosition;

		if(MoveStart)
		{
			StartAnimation();
		}
	}

	/// <summary>
	/// Returns whether STATE equals the given code. Because the constants are private, callers
	/// outside the class pass the raw values 1 or 2. Before Start runs it returns false for both,
	/// since STATE is still 0.
	/// </summary>
	public bool curState(int state)
	{
		if(STATE == state)
			return true;
		return false;
		
	}
	
	/// <summary>
	/// Requests the forward move. STATE becomes StartAnim even if the same move was already
	/// requested.
	/// </summary>
	public void StartAnimation()
	{
		buttons(StartAnim);
		
	}
	
	/// <summary>
	/// Requests the move back to startPos. STATE becomes ReverseAnim at once, even if a forward
	/// move is still running.
	/// </summary>
	public void ReverseAnimation()
	{
		buttons(ReverseAnim);
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Grows the image to three times the scale it has at the moment of the call, over 1 second
	/// with no delay. The factor compounds: a scale of 1 goes to 3, and another call after that
	/// finishes goes to 9. It leaves STATE alone, and neither direction of the move undoes it.
	/// </summary>
	public void scale()
	{
		LeanTween.scale(but.image.rectTransform, but.image.rectTransform.localScale * 3 , 1f).setDelay(0);
	}

	/// <summary>
	/// Records the state first, then starts at most one LeanTween.move on the image's
	/// RectTransform. The branches in each chain differ only in the LeanTweenType passed to
	/// setEase. The chains test the members in alphabetical order and cover every member of
	/// animationType.
	/// </summary>
	void buttons(int state) {

		STATE = state;
		// Only exactly StartAnim takes this branch. ReverseAnim, 0 and any other code go to the
		// else.
		if(state == StartAnim) {
			// Each branch passes the LeanTweenType named like animationIn. An enum value outside
			// the declared members, such as one made by casting an int, matches no branch. In that
			// case no move starts, though STATE has already changed.
			if(animationIn == animationType.animationCurve)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.animationCurve);
			else if(animationIn == animationType.clamp)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.clamp);
			else if(animationIn == animationType.easeInBack)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInBack);
			else if(animationIn == animationType.easeInBounce)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInBounce);
			else if(animationIn == animationType.easeInCirc)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInCirc);
			else if(animationIn == animationType.easeInCubic)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInCubic);
			else if(animationIn == animationType.easeInElastic)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInElastic);
			else if(animationIn == animationType.easeInExpo)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInExpo);
			else if(animationIn == animationType.easeInOutBack)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutBack);
			else if(animationIn == animationType.easeInOutBounce)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutBounce);
			else if(animationIn == animationType.easeInOutCirc)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutCirc);
			else if(animationIn == animationType.easeInOutCubic)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutCubic);
			else if(animationIn == animationType.easeInOutElastic)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutElastic);
			else if(animationIn == animationType.easeInOutExpo)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutExpo);
			else if(animationIn == animationType.easeInOutQuad)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutQuad);
			else if(animationIn == animationType.easeInOutQuart)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutQuart);
			else if(animationIn == animationType.easeInOutQuint)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutQuint);
			else if(animationIn == animationType.easeInOutSine)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutSine);
			else if(animationIn == animationType.easeInQuad)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInQuad);
			else if(animationIn == animationType.easeInQuart)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInQuart);
			else if(animationIn == animationType.easeInQuint)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInQuint);
			else if(animationIn == animationType.easeInSine)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeInSine);
			else if(animationIn == animationType.easeOutBack)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeOutBack);
			else if(animationIn == animationType.easeOutBounce)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeOutBounce);
			else if(animationIn == animationType.easeOutCirc)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeOutCirc);
			else if(animationIn == animationType.easeOutCubic)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeOutCubic);
			else if(animationIn == animationType.easeOutElastic)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeOutElastic);
			else if(animationIn == animationType.easeOutExpo)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeOutExpo);
			else if(animationIn == animationType.easeOutQuad)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeOutQuad);
			else if(animationIn == animationType.easeOutQuart)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeOutQuart);
			else if(animationIn == animationType.easeOutQuint)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeOutQuint);
			else if(animationIn == animationType.easeOutSine)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeOutSine);
			else if(animationIn == animationType.easeShake)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeShake);
			else if(animationIn == animationType.easeSpring)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.easeSpring);
			else if(animationIn == animationType.linear)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.linear);
			else if(animationIn == animationType.notUsed)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.notUsed);
			else if(animationIn == animationType.once)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.once);
			else if(animationIn == animationType.pingPong)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.pingPong);
			else if(animationIn == animationType.punch)
				LeanTween.move (but.image.rectTransform, pos, speed).setDelay(delay).setEase(LeanTweenType.punch);

		} else {

			// Same mapping as the forward chain, but driven by animationReverse and aimed at
			// startPos. It uses the same speed and delay as the forward move.
			if(animationReverse == animationType.animationCurve)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.animationCurve);
			else if(animationReverse == animationType.clamp)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.clamp);
			else if(animationReverse == animationType.easeInBack)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInBack);
			else if(animationReverse == animationType.easeInBounce)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInBounce);
			else if(animationReverse == animationType.easeInCirc)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInCirc);
			else if(animationReverse == animationType.easeInCubic)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInCubic);
			else if(animationReverse == animationType.easeInElastic)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInElastic);
			else if(animationReverse == animationType.easeInExpo)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInExpo);
			else if(animationReverse == animationType.easeInOutBack)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutBack);
			else if(animationReverse == animationType.easeInOutBounce)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutBounce);
			else if(animationReverse == animationType.easeInOutCirc)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutCirc);
			else if(animationReverse == animationType.easeInOutCubic)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutCubic);
			else if(animationReverse == animationType.easeInOutElastic)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutElastic);
			else if(animationReverse == animationType.easeInOutExpo)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutExpo);
			else if(animationReverse == animationType.easeInOutQuad)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutQuad);
			else if(animationReverse == animationType.easeInOutQuart)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutQuart);
			else if(animationReverse == animationType.easeInOutQuint)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutQuint);
			else if(animationReverse == animationType.easeInOutSine)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInOutSine);
			else if(animationReverse == animationType.easeInQuad)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInQuad);
			else if(animationReverse == animationType.easeInQuart)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInQuart);
			else if(animationReverse == animationType.easeInQuint)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInQuint);
			else if(animationReverse == animationType.easeInSine)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeInSine);
			else if(animationReverse == animationType.easeOutBack)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeOutBack);
			else if(animationReverse == animationType.easeOutBounce)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeOutBounce);
			else if(animationReverse == animationType.easeOutCirc)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeOutCirc);
			else if(animationReverse == animationType.easeOutCubic)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeOutCubic);
			else if(animationReverse == animationType.easeOutElastic)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeOutElastic);
			else if(animationReverse == animationType.easeOutExpo)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeOutExpo);
			else if(animationReverse == animationType.easeOutQuad)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeOutQuad);
			else if(animationReverse == animationType.easeOutQuart)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeOutQuart);
			else if(animationReverse == animationType.easeOutQuint)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeOutQuint);
			else if(animationReverse == animationType.easeOutSine)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeOutSine);
			else if(animationReverse == animationType.easeShake)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeShake);
			else if(animationReverse == animationType.easeSpring)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.easeSpring);
			else if(animationReverse == animationType.linear)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.linear);
			else if(animationReverse == animationType.notUsed)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.notUsed);
			else if(animationReverse == animationType.once)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.once);
			else if(animationReverse == animationType.pingPong)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.pingPong);
			else if(animationReverse == animationType.punch)
				LeanTween.move (but.image.rectTransform, startPos, speed).setDelay(delay).setEase(LeanTweenType.punch);
		}
	}
	

}
