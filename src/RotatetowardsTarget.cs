/*
 * Turns heli toward point by at most 2·deltaTime radians per call, then rebuilds its rotation from
 * the new forward direction.
 */
using System;
using UnityEngine;

[Serializable]
public class RotatetowardsTarget : MonoBehaviour
{
	public static void rotateTowardPoint(GameObject point, GameObject heli){
		var targetDirection = point.transform.position - heli.transform.position;
		var rotSpeed = 2 * Time.deltaTime;
		var newDirection = Vector3.RotateTowards(heli.transform.forward, targetDirection, rotSpeed, 0);
		heli.transform.rotation = Quaternion.LookRotation(newDirection);
	}
}
