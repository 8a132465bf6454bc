using UnityEngine;

/// <summary>
/// Shared values of the style tables.
/// </summary>
public static class GD
{
	public static readonly Vector3 ZERO = Vector3.zero;
}
