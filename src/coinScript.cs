/*
 * Hides a coin for 1.5 seconds while showing its pickup effect and an optional points label, then
 * restores everything. effectActive starts the coroutine. Start and the end of the coroutine both
 * park the label at a height chosen by down. Update moves the label forward only while it is
 * shown.
 */
using UnityEngine;
using System.Collections;

public class coinScript : MonoBehaviour {
	public GameObject Coin; 
	public GameObject Effect; 
	public GameObject points; 
	public bool down; 
	// Use this for initialization
	void Start () {
		// Effect is hidden here only when a points object is assigned; otherwise it keeps its
		// scene state.
		if(points){
			if(down){
				points.transform.localPosition = new Vector3(0,2.57f,0);
			}else{
				
				points.transform.localPosition = new Vector3(0,8.86f,0);
			}
			Effect.active = false; 
			points.active = false; 
		}

	}
	
	// Update is called once per frame
	void Update () {
		if(points){
			if(points.active){
				points.transform.Translate(Vector3.forward*Time.deltaTime*3.5f);
			}
		}
	}

	public void effectActive(){
		StartCoroutine("coinEnable"); 
	}

	/// <summary>
	/// Each call to effectActive starts another copy of this coroutine, and each copy restores the
	/// coin 1.5 s after its own start.
	/// </summary>
	IEnumerator coinEnable(){
		Coin.active = false; 
		Effect.active = true; 
		if(points){
			points.active = true; 
		}
		yield return new WaitForSeconds(1.5f); 
		
		Coin.active = true; 
		Effect.active = false;
		if(points){
			points.active = false;
			if(down){
				points.transform.localPosition = new Vector3(0,2.57f,0);
			}else{
				
				points.transform.localPosition = new Vector3(0,8.86f,0);
			}
		}
	}
}
