/*
 * Pauses play to show a tutorial panel when this object's collider enters a trigger tagged swap or
 * jump, and resumes play when the tutorial button is pressed. Start finds the button and panels by
 * name and hides them. The static instance lets other code call reset. Tutorials show only while
 * the stored flag is the string true.
 */
using UnityEngine;
using UnityEngine.UI;

public class newTutorial : MonoBehaviour {

	/// <summary>
	/// State ids passed to animationControll's currentState and SwitchState.
	/// </summary>
	const int Run = 0;
	const int Jump = 1;
	const int Death = 2;
	const int Idle = 4;
	const int DeathIdle = 5;

	public static newTutorial instance; 
	Button tutBut; 
	GameObject swapTut;
	GameObject jumpTut;
	Text txt; 

	// Use this for initialization
	void Start () {
		instance = this; 
		tutBut = GameObject.Find ("tutButton").GetComponent<Button> ();
		swapTut = GameObject.Find ("swapImages"); 
		jumpTut = GameObject.Find ("jumpImages");
		txt = jumpTut.GetComponentInChildren<Text> ();
		tutBut.gameObject.active = false; 
		swapTut.active = false; 
		jumpTut.active = false; 

		if (gameDb.getTut () == "false") {
			// With the tutorial turned off, this object disables itself, so its triggers never
			// fire.
			gameObject.active = false; 
				}
		tutBut.onClick.AddListener (() => { tutButControll (); }); 
	}


	private void OnTriggerEnter (Collider col)
	{
		// The swap hint clears the stored flag and disables this object, so it appears once. The
		// jump hint leaves the flag set and can appear again at a later jump trigger.
		if (col.tag == "swap" && gameDb.getTut () == "true") {
			if (!swapTut.active) {
				swapTut.active = true;
			}
			tutBut.gameObject.active = true; 
			GameAttribute.gameAttribute.Pause (true); 
			gameDb.setTut ("false"); 
			gameObject.active = false; 
			if (!animationControll.instance.currentState (Death)) {
				animationControll.instance.SwitchState (Idle); 
			}
		}
		if(col.tag == "jump" && gameDb.getTut () == "true" && !jumpTut.active){
			jumpTut.active = true; 

			// The hurdle object's name picks the hint text; any other name keeps the previous
			// text.
			if(col.gameObject.name == "small"){
				txt.text = "Press Screen for 0.25 sec for Jumping Small Hurdle"; 
			}
			else if(col.gameObject.name == "medium"){
				txt.text = "Long Press Screen for 0.50 sec for Jumping Medium Hurdle";
			}
			else if(col.gameObject.name == "big"){
				txt.text = "Long Press and Hold the Screen for 1 sec for Jumping Big Hurdle";
			}

			GameAttribute.gameAttribute.Pause (true); 
			tutBut.gameObject.active = true;
			if (!animationControll.instance.currentState (Death)) {
				animationControll.instance.SwitchState (Idle); 
			}
		}
	}

	/// <summary>
	/// Closes the jump panel if it is open, otherwise the swap panel. It then unpauses and switches
	/// back to running unless the player is in the death state.
	/// </summary>
	public void tutButControll(){
		if (jumpTut.active) {
			jumpTut.active = false; 
		} else if (swapTut.active) {
			swapTut.active = false; 
		}

		tutBut.gameObject.active = false; 
		GameAttribute.gameAttribute.Pause (false); 
		if (!animationControll.instance.currentState (Death)) {
			animationControll.instance.SwitchState (Run); 
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void reset(){
		tutBut.gameObject.active = false;  
		swapTut.active = false; 
		jumpTut.active = false;  
	}
}
