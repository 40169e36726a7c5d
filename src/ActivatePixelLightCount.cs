/*
 * Has an empty Start and no other members, so attaching it changes nothing at runtime.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ActivatePixelLightCount : MonoBehaviour
{
	void Start ()
	{
	}
}
