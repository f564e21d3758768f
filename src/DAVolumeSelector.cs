/*
 * Names the volume a static renderer is bound to, skipping the bounds test.
 */
using UnityEngine;

public class DAVolumeSelector : MonoBehaviour
{
	public GameObject Volume;
}
