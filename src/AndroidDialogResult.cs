/*
 * Lists the outcomes an Android dialog can report back to its caller.
 */
using UnityEngine;
public enum AndroidDialogResult
{
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}
