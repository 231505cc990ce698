/*
 * Holds one static wait flag, shared by all instances and never serialized.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliMainWingSpinMachineGun : MonoBehaviour
{
	[NonSerialized]public static bool isWait;
}
