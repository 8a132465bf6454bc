/*
 * At start switches on the first object in List, so List needs at least one entry.
 */
using UnityEngine;

public class MoreGamesControl : MonoBehaviour {
	
	public GameObject[] List;
	void Start () 
	{
		List[0].SetActive (true);
	}
	
	void Update () 
	{
		
	}
}
