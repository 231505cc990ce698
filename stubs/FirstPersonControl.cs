// Stand-in for the touch-joystick controller of Unity's Standard Assets (Mobile): the game only turns it
// on and off; the host moves the player instead.
using UnityEngine;

public class FirstPersonControl : MonoBehaviour { }
