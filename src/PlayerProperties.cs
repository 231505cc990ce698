/*
 * Holds three gun objects and a static health that loadPlayerProperties resets to 1000.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerProperties : MonoBehaviour
{
	[NonSerialized]public static float playerHealth;
	public GameObject GunTT;
	public GameObject GunMachine;
	public GameObject RL;

	public void loadPlayerProperties(){
		playerHealth = 1000;
	}
}
