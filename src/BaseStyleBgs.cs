using UnityEngine;

/// <summary>
/// One pattern of the background table (BgStyles): laid like a hurdle pattern, with its own prefab
/// ids and an offset for the whole pattern.
/// </summary>
public class BaseStyleBgs : BaseStyleHurdles
{
	/// <summary>
	/// offset moves every piece of the pattern; n is not read, as in addChars.
	/// </summary>
	public void setHurdleParam(Vector3 offset, int n)
	{
		styleOffset = offset;
	}
}
