using UnityEngine;

/// <summary>
/// The effects demo controller that WFX_Demo_Wall is handed; no member of it is called.
/// </summary>
public class WFX_Demo : MonoBehaviour
{
}
