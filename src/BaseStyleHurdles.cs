using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One pattern of the hurdle table (GameStyles): the pieces that BgWorld lays, kept in call order.
/// </summary>
public class BaseStyleHurdles
{
	/// <summary>
	/// One piece: the lane (0, 2 or 4: left, middle, right), the row (4 units apart along the run),
	/// the id of its prefab, and the offset and angle added to its place and rotation.
	/// </summary>
	public class Char
	{
		public int lane;
		public int row;
		public int id;
		public Vector3 offset;
		public Vector3 angle;
	}

	public int styleName;
	public List<Char> chars = new List<Char>();
	/// <summary>
	/// Added to every piece of the pattern; zero unless a background style sets it.
	/// </summary>
	public Vector3 styleOffset;

	public void setStyleName(int n)
	{
		styleName = n;
	}

	/// <summary>
	/// n is not read: BgWorld lays every row 4 units after the one before.
	/// </summary>
	public void addChars(int lane, int row, int id, int n, Vector3 offset, Vector3 angle)
	{
		Char c = new Char();
		c.lane = lane;
		c.row = row;
		c.id = id;
		c.offset = offset;
		c.angle = angle;
		chars.Add(c);
	}
}
