using UnityEngine;

public class NotfDisable : MonoBehaviour
{
	private AnimatorStateInfo currentBaseState;
	private Animator anim;
	/// <summary>
	/// Hash of the Hide state on the base layer.
	/// </summary>
	static int HideState = Animator.StringToHash("Base Layer.Hide");
	// Use this for initialization
	void Start ()
	{	
		// Takes the first Animator found on this object or its children.
		anim = transform.GetComponentInChildren<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
