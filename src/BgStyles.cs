/*
 * Builds a table of background style definitions for this Unity component, and initBGStyles must
 * run before BgStyleObj is read. Slots 0 and 1 each get a style name, hurdle parameters and three
 * addChars entries, while slots 2 and 3 get no setup calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class BgStyles : MonoBehaviour 
{
	private  int TotalnoOfStyles = 4;
	private Vector3 off;
	private Vector3 ang;
	private Vector3 f0,f1;
	private float stepX;
	private int index;
	public BaseStyleBgs[] BgStyleObj;
	private int level;
	public void initBGStyles()
	{
		// Each call replaces the whole array.
		BgStyleObj = new BaseStyleBgs[TotalnoOfStyles];
		for (int i = 0; i < TotalnoOfStyles; i++) 
		{
			BgStyleObj[i] = new BaseStyleBgs();
		}
		
		index = 0;
		off = new Vector3 (0, 0, 24);
		BgStyleObj[index].setStyleName(0);
		BgStyleObj[index].setHurdleParam(GD.ZERO,4);
		BgStyleObj[index].addChars (2, 0, 3, 0, off,GD.ZERO);
		BgStyleObj[index].addChars (2, 1, 4, 0, off,GD.ZERO);
		// The third entry gets z 0, after two entries at z 24.
		off.z = 0;
		BgStyleObj[index].addChars (2, 1, 2, 0, off,GD.ZERO);
		
		index = 1;
		off = new Vector3 (0, 0, 24);
		BgStyleObj[index].setStyleName(1);
		BgStyleObj[index].setHurdleParam(GD.ZERO,4);
		BgStyleObj[index].addChars (2, 0, 7, 0, off,GD.ZERO);
		BgStyleObj[index].addChars (2, 1, 8, 0, off,GD.ZERO);
		off.z = 0;
		BgStyleObj[index].addChars (2, 1, 2, 0, off,GD.ZERO);
		
		
	}
}
