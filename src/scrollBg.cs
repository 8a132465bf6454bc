/*
 * While the game plays, scrolls two background strips toward negative z by 0.1 per frame. Each
 * strip reaching z -349 is moved Height beyond the other, so the two loop.
 */
using UnityEngine;

public class scrollBg : MonoBehaviour {
	public GameObject cube1; 
	public GameObject cube2; 
	GameObject[] strip; 
	public int Height; 
	int Target = -349; 
	Vector3 strip1; 
	Vector3 strip2; 
	// Use this for initialization
	void Start () {
		strip1 = cube1.transform.position; 
		// Both strips start from cube1's position, with strip2 placed Height further along z.
		strip2 = cube1.transform.position; 
		strip2.z = strip1.z + Height; 
		strip = new GameObject[2]; 
		strip[0] = cube1; 
		strip[1] = cube2; 
	}
	
	// Update is called once per frame
	void Update () {
		if(Controller.instace.isPlaying){
			if(strip[0].transform.position.z <= Target){
				// Example: with Height 400, a strip reaching z -349 while the other sits at -50
				// jumps to z 350.
				strip1.z = strip[1].transform.position.z+Height; 
			}else{
				strip1.z -=  0.1f; 
			}
			if(strip[1].transform.position.z <= Target){
				strip2.z = strip[0].transform.position.z+Height; 
			}else{
				strip2.z -=  0.1f;
			}
			
			strip[0].transform.localPosition = strip1; 
			strip[1].transform.localPosition = strip2; 
		}
	}
}
