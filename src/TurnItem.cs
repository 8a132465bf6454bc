using UnityEngine;

/// <summary>
/// On a turn trigger: the kind of turn that Controller makes when the hero enters it.
/// </summary>
public class TurnItem : MonoBehaviour
{
	public TurnType turnTypeItem;
}
