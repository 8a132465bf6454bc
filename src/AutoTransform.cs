using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start and Update are empty, so it does nothing yet.
/// </summary>
public class AutoTransform : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
