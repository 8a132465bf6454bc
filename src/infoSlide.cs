/*
 * Runs a swipe carousel of images, one visible at a time, with the starting image chosen from the
 * player's final level. Update turns a mouse or touch drag into a direction. FixedUpdate acts on a
 * Left swipe by advancing one screen and on a Right swipe by going back one. Leaving the finger
 * down yields at most one move. The tween helpers slide the outgoing image off and the incoming
 * one on with LeanTween, offset from currentAnimal.
 */
using UnityEngine;
using UnityEngine.UI;

public class infoSlide : MonoBehaviour {
	/// <summary>
	/// Overwritten in Start with character.Length.
	/// </summary>
	private int totalScreen = 9; 

	public float speed;
	public Image[] character;

	private DirectionInput directInput;
	
	bool activeInput;
	Vector2 currentPos;
	private Vector3 pos;
	float y; 

	/// <summary>
	/// Set once a swipe has been handled and cleared only on release, so one drag moves at most one
	/// screen.
	/// </summary>
	private bool firstTynIn;
	private int currentScreen; 
	/// <summary>
	/// Index the tween helpers offset from: it is set to the screen being left, so cc 0 is the
	/// outgoing image and cc 1 or -1 the incoming one.
	/// </summary>
	private int currentAnimal; 
	
	public enum DirectionInput
	{
		Null,
		Left,
		Right,
		Up,
		Down,
	}
	// Use this for initialization
	void Start () {
		// All images share the first image's vertical position, so the array needs at least one
		// entry.
		y = character [0].rectTransform.anchoredPosition.y; 
		totalScreen = character.Length; 

		// Final level 25 starts on screen 2, 15 on screen 1 and 5 on screen 0. The chosen image is
		// placed at x 0 and every other image at -1000. Screen 2 needs at least three images.
		for (int i =0; i < totalScreen; i ++) {
			if(gameDb.getFinalLevel()>=21){
				if(i == 2){
					character[i].rectTransform.anchoredPosition = new Vector3(0,y,0);
				}else{
					character[i].rectTransform.anchoredPosition = new Vector3(-1000,y,0);
				}
				currentScreen = 2; 
				
			}else if (gameDb.getFinalLevel()>=11){
				if(i == 1){
					character[i].rectTransform.anchoredPosition = new Vector3(0,y,0);
				}else{
					character[i].rectTransform.anchoredPosition = new Vector3(-1000,y,0);
				}
				currentScreen = 1; 
			}else{
				if(i == 0){
					character[i].rectTransform.anchoredPosition = new Vector3(0,y,0);
				}else{
					character[i].rectTransform.anchoredPosition = new Vector3(-1000,y,0);
				}
				currentScreen = 0; 
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		DirectionAngleInput();
	}

	/// <summary>
	/// Puts the image at x 806.2 and tweens it to x 0 over speed seconds with ease-in-out.
	/// </summary>
	void leftIn(int cc){
		character[currentAnimal+cc].rectTransform.anchoredPosition = new Vector3(806.2f,y,0);
		
		pos = new Vector3(0 ,character[currentAnimal+cc].rectTransform.anchoredPosition.y,0);
		LeanTween.move( character[currentAnimal+cc].rectTransform, pos, speed).setDelay(0).setEase( LeanTweenType.easeInOutSine );	
	}

	/// <summary>
	/// Tweens the image from x 0 out to x 806.2.
	/// </summary>
	void leftOut(int cc){
		character[currentAnimal+cc].rectTransform.anchoredPosition = new Vector3(0,y,0);
		
		pos = new Vector3(806.2f ,character[currentAnimal+cc].rectTransform.anchoredPosition.y,0);
		LeanTween.move( character[currentAnimal+cc].rectTransform, pos, speed).setDelay(0).setEase( LeanTweenType.easeInOutSine );	
	}


	/// <summary>
	/// Puts the image at x -806.2 and tweens it to x 0.
	/// </summary>
	void rightIn(int cc){
		character[currentAnimal+cc].rectTransform.anchoredPosition = new Vector3(-806.2f,y,0);
		
		pos = new Vector3(0 ,character[currentAnimal+cc].rectTransform.anchoredPosition.y,0);
		LeanTween.move( character[currentAnimal+cc].rectTransform, pos, speed).setDelay(0).setEase( LeanTweenType.easeInOutSine );	
	}

	/// <summary>
	/// Tweens the image from x 0 out to x -806.2.
	/// </summary>
	void rightOut(int cc){
		character[currentAnimal+cc].rectTransform.anchoredPosition = new Vector3(0,y,0);
		
		pos = new Vector3(-806.2f ,character[currentAnimal+cc].rectTransform.anchoredPosition.y,0);
		LeanTween.move( character[currentAnimal+cc].rectTransform, pos, speed).setDelay(0).setEase( LeanTweenType.easeInOutSine );	
	}
	
	/// <summary>
	/// Example: on screen 2 of 9, a Left swipe makes currentScreen 3 and currentAnimal 2, so image
	/// 3 slides in from 806.2 and image 2 slides out to -806.2. A Right swipe from screen 3 brings
	/// image 2 in from -806.2 and sends image 3 to 806.2.
	/// </summary>
	void FixedUpdate()
	{
		if (directInput == DirectionInput.Up){
			print ("Up"); 
		}else if(directInput == DirectionInput.Down){
			print("Down"); 
		}else if(directInput == DirectionInput.Left && !firstTynIn){
			// At the last screen (or the first, for Right) the swipe changes nothing, but
			// firstTynIn is still set until release.
			if(currentScreen< totalScreen-1){
				currentScreen++; 
				currentAnimal = currentScreen -1;
				leftIn(1);
				rightOut(0);
				
				
			}
			firstTynIn= true; 
			
			print("rrt "+currentScreen); 
			
		}else if(directInput == DirectionInput.Right && !firstTynIn){
			if(currentScreen>0){
				currentScreen--; 
				currentAnimal = currentScreen+1;
				rightIn(-1);
				leftOut(0);
				
				
			}
			firstTynIn= true; 
			print("lft "+currentScreen); 
			
		}
	}
	
	/// <summary>
	/// The press point is recorded on button down. While the button is held, the first movement
	/// past 20 px picks a direction. Horizontal movement is tested before vertical, and the angle
	/// from CalculateAngle.GetAngle selects among Left, Right, Up and Down. Clearing activeInput
	/// then stops further reads until the next press.
	/// </summary>
	void DirectionAngleInput()
	{
		
		if (Input.GetMouseButtonDown(0))
		{
			currentPos = Input.mousePosition;
			activeInput = true;
		}
		
		if (Input.GetMouseButton(0) && activeInput)
		{
			float a = CalculateAngle.GetAngle(currentPos, Input.mousePosition);
			
			if (Input.mousePosition.x - currentPos.x > 20)
			{
				if (a < 45 && a > -45)
				{
					directInput = DirectionInput.Right;
					activeInput = false;
				}
				else if (a >= 45)
				{
					directInput = DirectionInput.Up;
					activeInput = false;
				}
				else if (a <= -45)
				{
					directInput = DirectionInput.Down;
					activeInput = false;
				}									
			}
			else if (Input.mousePosition.x - currentPos.x < -20)
			{
				if (a < 45 && a > -45)
				{
					directInput = DirectionInput.Left;
					activeInput = false;
				}
				else if (a >= 45)
				{
					directInput = DirectionInput.Down;
					activeInput = false;
				}
				else if (a <= -45)
				{
					directInput = DirectionInput.Up;
					activeInput = false;
				}						
			}
			else if (Input.mousePosition.y - currentPos.y > 20)
			{
				if (Input.mousePosition.x - currentPos.x > 0)
				{
					if (a > 45 && a <= 90)
					{
						directInput = DirectionInput.Up;
						activeInput = false;
					}
					else if (a <= 45 && a >= -45)
					{
						directInput = DirectionInput.Right;
						activeInput = false;
					}
				}
				else if (Input.mousePosition.x - currentPos.x < 0)
				{
					if (a < -45 && a >= -89)
					{
						directInput = DirectionInput.Up;
						activeInput = false;
					}
					else if (a >= -45)
					{
						directInput = DirectionInput.Left;
						activeInput = false;
					}	
				}
			}
			else if (Input.mousePosition.y - currentPos.y < -20)
			{
				if (Input.mousePosition.x - currentPos.x > 0)
				{
					if (a > -89 && a < -45)
					{
						directInput = DirectionInput.Down;
						activeInput = false;
					}
					else if (a >= -45)
					{
						directInput = DirectionInput.Right;
						activeInput = false;
					}
				}
				else if (Input.mousePosition.x - currentPos.x < 0)
				{
					if (a > 45 && a < 89)
					{
						directInput = DirectionInput.Down;
						activeInput = false;
					}
					else if (a <= 45)
					{
						directInput = DirectionInput.Left;
						activeInput = false;
					}
				}
			}
		}

		// Release clears the direction and both flags, which lets the next swipe act.
		if (Input.GetMouseButtonUp(0))
		{
			directInput = DirectionInput.Null;
			activeInput = false;
			firstTynIn = false; 
		}
	}
}
