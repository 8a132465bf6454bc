/*
 * Counts frames and, about every half second of real time, stores the average frame rate in the
 * shared static fps. OnGUI draws that value rounded to two decimals.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/FPS")]
	public class FPS : MonoBehaviour 
	{
		float lastInterval;
		int frames = 0;
		public static float fps;
		
		void Start()
		{
			lastInterval = Time.realtimeSinceStartup;
			frames = 0;
		}
		
		void OnGUI()
		{
			GUI.Label(new Rect(10f, 10f, 100, 20), Mathf.Round(fps * 100f)/100f +" fps");
		}
		
		void Update()
		{
			++frames;
			float timeNow = Time.realtimeSinceStartup;
			if (timeNow > lastInterval + 0.5f)
			{
				// Example: 31 frames over 0.52 seconds gives about 59.6.
				fps = frames / (timeNow - lastInterval);
				frames = 0;
				lastInterval = timeNow;
			}
		}
	}
}
