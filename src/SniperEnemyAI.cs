/*
 * Holds one static enemiesStop flag, shared by all instances and never serialized.
 */
using System;
using UnityEngine;

[Serializable]
public class SniperEnemyAI : MonoBehaviour
{
	[NonSerialized]public static bool enemiesStop;
}
