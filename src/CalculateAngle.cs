using UnityEngine;

/// <summary>
/// Swipe helper for infoSlide.
/// </summary>
public static class CalculateAngle
{
	/// <summary>
	/// The slope of the line from one point to the other as an angle from -90 to 90 degrees: 0 is
	/// level, 90 straight up or down, and its sign is that of dy/dx.
	/// </summary>
	public static float GetAngle(Vector2 from, Vector2 to)
	{
		return Mathf.Atan((to.y - from.y) / (to.x - from.x)) * Mathf.Rad2Deg;
	}
}
