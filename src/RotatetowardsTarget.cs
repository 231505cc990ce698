using System;
using UnityEngine;

[Serializable]
public class RotatetowardsTarget : MonoBehaviour
{
	public static void rotateTowardPoint(GameObject point, GameObject heli){
		var targetPostion = point.transform.position - heli.transform.position;
		var rotSpeed = 2 * Time.deltaTime;
		var rotation2 = Vector3.RotateTowards(heli.transform.forward, targetPostion, rotSpeed, 0);
		heli.transform.rotation = Quaternion.LookRotation(rotation2);
	}
}
