using UnityEngine;

/// <summary>
/// Screen layout helper for Button3: in the "PER" mode a value is a percent of the screen's
/// width (x, width) or height (y, height) and comes back in pixels.
/// </summary>
public class Composition
{
	public float calcX(float val, string mode)
	{
		return calc(val, mode, Screen.width);
	}

	public float calcY(float val, string mode)
	{
		return calc(val, mode, Screen.height);
	}

	public float calcW(float val, string mode)
	{
		return calc(val, mode, Screen.width);
	}

	public float calcH(float val, string mode)
	{
		return calc(val, mode, Screen.height);
	}

	private float calc(float val, string mode, float size)
	{
		return mode == "PER" ? size * val / 100f : val;
	}
}
