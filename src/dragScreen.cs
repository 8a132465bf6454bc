/*
 * Empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class dragScreen : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
       
    }
}
