/*
 * Shows the logo for three seconds, then the menu. Meanwhile the gameplay scene preloads with
 * activation held back until switchMainScreen is called. The stored tutorial flag, kept as the
 * string true or false, is kept in step with a toggle.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class logoTime : MonoBehaviour {
	public GameObject logoScreen; 
	public GameObject menuScreen; 
	public GameObject Text1; 
	public Toggle tog; 
	public Text test; 
	public GameObject playButton;
	
	AsyncOperation async = null;
	bool LoadComplete = false;
	
	// Use this for initialization
	void Start () {
		// An empty stored value is treated as a first run and turns the tutorial on.
		if(gameDb.getTut().Equals(string.Empty)){
			gameDb.setTut("true"); 
		}
		if(gameDb.getTut() == "false"){
			tog.isOn = false; 
		}else{
			tog.isOn = true;
		}
		print(" "+gameDb.getTut()); 
		StartCoroutine ("load");
		StartCoroutine ("time"); 
	}
	/// <summary>
	/// LoadComplete is set as soon as loading starts, so this only waits for async to exist.
	/// Activation is then allowed, and the scene switches when loading finishes.
	/// </summary>
	IEnumerator openScene() {
		// om the load is complete, then allow scene activation
		while (!LoadComplete) {
			yield return 0;
		}
		async.allowSceneActivation = true;
	}
	IEnumerator load() {
		async = Application.LoadLevelAsync("MyGamePlay");
		async.allowSceneActivation = false;
		LoadComplete = true;
		yield return async;
	}
	public void switchMainScreen(){
		Text1.active  = true; 
		StartCoroutine("openScene"); 
	}
	IEnumerator time(){
		yield return new WaitForSeconds(3f); 
		logoScreen.active = false; 
		menuScreen.active = true; 
	}
	// Update is called once per frame
	void Update () {

		if (Social.localUser.authenticated) {
		}
		// Stores a value only when the toggle and the stored flag differ, so storage is not
		// rewritten every frame.
		if (tog.isOn) {
			if(gameDb.getTut() == "false"){
				gameDb.setTut ("true");
				print("true");
			}
		} else if (!tog.isOn && gameDb.getTut() == "true") {
			gameDb.setTut ("false");
			print("false");
		}
	}
}
