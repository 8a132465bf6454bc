/*
 * Counts frames for a splash screen: after sec*60 frames it swaps logo for icon, then after
 * another sec*60 frames it shows Loading and loads MainScreen.
 */
using UnityEngine;

public class timeManager : MonoBehaviour
{
	public GameObject logo, icon,Loading;
	int count = 0;
	public int sec = 1;
	bool disableLogo=true;


	void Start ()
	{
		disableLogo=true;
		gameDb .setVolume(1);
	}

	void Process ()
	{

	
	}



	void Update ()
	{
		if (count >= sec*60 && disableLogo) {
			disableLogo = false;
			count = 0;
			logo.active=false;
			icon.active=true;
				}
		else if (count >= sec*60) {
					count = 0;
					Loading.SetActive(true);
					Application.LoadLevel ("MainScreen");
				}
		else {

			count++;
		}
	}
}
