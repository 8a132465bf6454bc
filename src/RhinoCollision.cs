using UnityEngine;

public class RhinoCollision : MonoBehaviour {

	/// <summary>
	/// An empty behaviour with no logic.
	/// </summary>
	public RhinoCollision ()
	{
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
