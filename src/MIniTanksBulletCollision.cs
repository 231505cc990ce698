/*
 * Holds one static blood-texture flag, shared by all instances and never serialized.
 */
using System;
using UnityEngine;

[Serializable]
public class MIniTanksBulletCollision : MonoBehaviour
{
	[NonSerialized]public static bool isDrawBloodTexture;
}
