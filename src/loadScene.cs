using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves from the instruction screen into the loading scene.
/// </summary>
public class loadScene : MonoBehaviour {

	// Use this for initialization
	public Button BoostNext;    //initialize variable for handling instruction next UI button
	void Start () {
		BoostNext.onClick.AddListener(() => {BoostNextFunc();});
	}
	
	/// <summary>
	///open another Sence 
	/// </summary>
	private void BoostNextFunc()
	{
		// Loads by scene name, so "loading" must be in the build settings.
		Application.LoadLevel("loading");   //load game  to play
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
