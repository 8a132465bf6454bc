using UnityEngine;
using UnityEngine.UI;

public class LoadingTips : MonoBehaviour
{
	private Text msg;
    public Text txt;
	// Use this for initialization

	void Start ()
	{

		// Needs a Text on this same object.
		msg = GetComponent<Text> ();
		// The first mission tip goes in the own Text.
		msg.text = gameDb.GetFirstMission ();
        txt.text = "Rope Run";

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
