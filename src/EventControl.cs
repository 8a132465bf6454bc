/*
 * Wires the Back and Next buttons to scene loads and keeps a tutorial toggle in step with a saved
 * string flag. Start adds listeners and seeds the flag, and Update rewrites it from the toggle
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class EventControl : MonoBehaviour {
	public Button Back;
	public Button Next;
	public Toggle TutorialBut;
	// Use this for initialization
	void Start () {



		Back.onClick.AddListener (() => {
			
			this.BackFunc();
		});
		
		Next.onClick.AddListener (() => {
			
			this.NextFunc();
		});

		if (GameData.LoadTutorial ().Equals ("false")) {
			TutorialBut.isOn = false;
		}

		// An empty saved value means no choice exists yet, so it defaults to "true".
		if (GameData.LoadTutorial ().Equals (String.Empty)) {
			GameData.SaveTutorial("true");
			print("flag="+TutorialBut.isOn);
		}
	}
	public void Tutorial(){
			// Bool.ToString gives "True"/"False", so lowering it lets the Equals("false") check in
			// Start match.
			GameData.SaveTutorial(TutorialBut.isOn.ToString().ToLower());
	}

	void BackFunc() {
		Application.LoadLevel("LevelScene");
	}
	
	void NextFunc() {
		// Stores the target scene name before switching to the loading scene.
		gameDb.SetLoadScene("MyGamePlay");
		Application.LoadLevel("LoadScene");
	}
	// Update is called once per frame
	void Update () {
	if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("LevelScene");
		}
		Tutorial ();
	}

}
