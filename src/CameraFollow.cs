using UnityEngine;

/// <summary>
/// On the main camera. While Controller has set startCameraFollow and stopFollow is off, the
/// camera keeps behind and above the hero along its heading and looks at it.
/// </summary>
public class CameraFollow : MonoBehaviour
{
	public static CameraFollow instace;
	public bool stopFollow;
	/// <summary>
	/// Set by the cameraStop trigger together with stopFollow.
	/// </summary>
	public bool view3D;

	private const float distance = 5f;
	private const float height = 3f;
	private const float shakeDuration = 0.3f;
	private const float shakeAmount = 0.15f;
	private float shakeTime;

	void Awake()
	{
		instace = this;
	}

	// LateUpdate, so the hero has already moved this frame.
	void LateUpdate()
	{
		if (!Controller.instace.startCameraFollow || stopFollow)
		{
			return;
		}
		Transform hero = Controller.instace.transform;
		transform.position = hero.position - hero.forward * distance + Vector3.up * height;
		transform.LookAt(hero.position);

		if (shakeTime > 0)
		{
			shakeTime -= Time.deltaTime;
			transform.position += Random.insideUnitSphere * shakeAmount;
		}
	}

	/// <summary>
	/// Shakes the following camera for a moment.
	/// </summary>
	public void ActiveShake()
	{
		shakeTime = shakeDuration;
	}
}
