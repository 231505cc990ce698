/*
 * Drives helicopter waves in which groups of scene objects (the wayPoint1 to wayPoint5 arrays) are
 * switched on, flown between HeliSpawn points and then left hovering while turned toward the
 * player. Update starts heliOne every frame. heliOne activates wave one once Time.time passes
 * instantiateTime and then starts heliOneMove on each call; the other heliX and heliXMove pairs
 * follow the same pattern for their own arrays. None of these coroutines loops, so each call
 * advances movement by one frame's step, and progress between calls is carried by fields:
 * isHeliInstantiate, isHeliMove, isHeliStop, HeliStopTime and randomNumber. A wave ends when its
 * leading objects are all inactive, which sets its isWayPointClear flag and increments way, and
 * Reset clears the shared timing and flags so another wave can start.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class HeliInstantiateMenu : MonoBehaviour
{
	public Transform heli;
	public Transform[] heliStartPosition;
	/// <summary>
	/// Filled by Shoot with the first collider hit by the ray from heliGunPos toward the main
	/// camera.
	/// </summary>
	public RaycastHit hit;
	/// <summary>
	/// Seconds of Time.time that must pass before a wave's objects are activated. Time.time counts
	/// from game start and Reset restores this to 2, so a wave begun after Reset activates on its
	/// first call.
	/// </summary>
	int instantiateTime = 2;
	int NUMBER_OF_HELI_POSITION = 7;
	/// <summary>
	/// Whole-second time at which a hovering group resumes flying. It is stored as (int)Time.time +
	/// 5, so a stop beginning at 12.7 s ends after 17 s, a pause of about 4.3 s rather than 5.
	/// </summary>
	int HeliStopTime;
	float nextHeliTime;
	/// <summary>
	/// Loop counter shared by every loop in the class. No loop yields partway through, so
	/// coroutines using it never interleave inside a loop.
	/// </summary>
	int i;
	/// <summary>
	/// Offset into HeliSpawn: object k of the moving group flies to HeliSpawn[randomNumber + k]. It
	/// starts at 1, so wave one's five objects first head for HeliSpawn[1] to HeliSpawn[5].
	/// </summary>
	int randomNumber = 1;
	int way = 1;
	/// <summary>
	/// Set once the current wave's objects have been activated. It guards the activation block so
	/// that block runs once per wave until Reset clears it.
	/// </summary>
	bool isHeliInstantiate;
	/// <summary>
	/// Lets each heliX coroutine start its matching heliXMove step.
	/// </summary>
	bool isHeliMove;
	/// <summary>
	/// True while a group is hovering at its targets. The Move coroutines fly the group only while
	/// it is false, or once HeliStopTime has passed.
	/// </summary>
	bool isHeliStop;
	/// <summary>
	/// Per-wave completion flags; once one is set, the matching heliX and heliXMove coroutines exit
	/// on their first line.
	/// </summary>
	bool isWayPointClear1;
	bool isWayPointClear2;
	bool isWayPointClear3;
	bool isWayPointClear4;
	bool isWayPointClear5;
	/// <summary>
	/// Static, so shared across instances and readable from other classes; while it is true, Update
	/// turns the wayPoint1 objects toward the player.
	/// </summary>
	[NonSerialized]public static bool isRotateTowardsPlayer;
	/// <summary>
	/// Static flag set true when waves two to five clear; nothing in this class sets it back to
	/// false.
	/// </summary>
	[NonSerialized]public static bool isNextBox; 
	/// <summary>
	/// Target points the wave objects fly to. The offsets drawn in heliOneMove reach index 13, so
	/// every draw stays in range only if this holds at least 14 entries.
	/// </summary>
	public GameObject[] HeliSpawn;
	/// <summary>
	/// Objects of each wave. The clear checks and Move coroutines index a fixed count per wave
	/// (five, two, three, four and five for waves one to five), so each array needs at least that
	/// many entries.
	/// </summary>
	public GameObject[] wayPoint1;
	public GameObject[] wayPoint2;
	public GameObject[] wayPoint3;
	public GameObject[] wayPoint4;
	public GameObject[] wayPoint5;
	/// <summary>
	/// Origin of the ray cast in Shoot.
	/// </summary>
	public GameObject heliGunPos;
	Transform Apache;
	/// <summary>
	/// Target that RotateTowardsPlayer turns the wave-one objects toward.
	/// </summary>
	public	GameObject Player;
	Texture texBG;
	Texture texNextLevel;
	public GUISkin mySkin;
	

    public void Start() {
		
    }

    /// <summary>
    /// A new heliOne coroutine is started on every frame, and because heliOne does not loop, this
    /// is what advances wave one frame by frame. Only heliOne is started here, and the
    /// player-facing rotation likewise covers only wayPoint1.
    /// </summary>
    public void Update() {
			StartCoroutine(heliOne());
			if(isRotateTowardsPlayer)
				RotateTowardsPlayer();
	   
	}

	
   /// <summary>
   /// Casts a ray from the gun position toward the main camera and stores the result in hit. No
   /// maximum distance is passed, so the first collider anywhere along that direction is reported.
   /// </summary>
   public void  Shoot () {
	   var playerPosition = Camera.mainCamera.transform.position - heliGunPos.transform.position;
	 	if (Physics.Raycast (heliGunPos.transform.position, playerPosition , out hit)) {
		 	if (hit.collider.tag == "Player") {
		 }
		 }
	 }
	 
	   /// <summary>
	   /// Clears the timers and per-wave flags so the next wave activates anew with randomNumber
	   /// back at 1. The isWayPointClear flags, way and isNextBox are left unchanged, so cleared
	   /// waves stay cleared.
	   /// </summary>
	   public void Reset(){
		HeliStopTime = 0;
		nextHeliTime = 0;
		instantiateTime = 2;
		isHeliInstantiate = false;
		isHeliMove = false;
		isHeliStop = false;
		randomNumber=1; 
		i = 0;
	}
	
	 /// <summary>
	 /// One step of wave one: it exits once the wave is cleared, activates the wave after the start
	 /// delay, starts a movement step and checks whether the wave is over.
	 /// </summary>
	 public IEnumerator heliOne () {
		 
		if (isWayPointClear1) yield break;
		
		// Runs once per wave: the first call after Time.time exceeds instantiateTime (2 s from
		// game start) activates every wayPoint1 object.
		if (Time.time > instantiateTime && !isHeliInstantiate) {
			isHeliInstantiate = true;
		
			for(i = 0;i<wayPoint1.Length;i++){
				wayPoint1[i].gameObject.SetActive(true);
				// Disables each object's AudioSource when the stored MusicOn preference is the
				// string False. The cast and .enabled access require every object to carry an
				// AudioSource.
				if(PlayerPrefs.GetString("MusicOn") == "False")
					((AudioSource)wayPoint1[i].GetComponent(typeof(AudioSource))).enabled = false;
			}
			
			isHeliMove = true;
		}
		
		 // Wave one alone also requires its lead object to be active before it moves.
		 if(isHeliMove && wayPoint1[0].gameObject.activeSelf)
				StartCoroutine(heliOneMove());
		// Wave one ends when its first five objects are all inactive. The flag is set one second
		// later, after which this coroutine and heliOneMove stop at their first line.
		if(!wayPoint1[0].gameObject.activeSelf &&!wayPoint1[1].gameObject.activeSelf  &&!wayPoint1[2].gameObject.activeSelf  &&!wayPoint1[3].gameObject.activeSelf  &&!wayPoint1[4].gameObject.activeSelf  && isHeliInstantiate == true){
			yield return new WaitForSeconds (1);
			isWayPointClear1 = true;
			way++;
		}
		 
	 }
	/// <summary>
	/// Follows heliOne for wave two, but reads the SoundOn preference and checks only the first two
	/// objects.
	/// </summary>
	public IEnumerator heliTwo () {
			
		
		if (isWayPointClear2) yield break;
			
		if (Time.time > instantiateTime && !isHeliInstantiate) {
			isHeliInstantiate = true;
		
			for(i = 0;i<wayPoint2.Length;i++){
				wayPoint2[i].gameObject.SetActive(true);
				if(PlayerPrefs.GetString("SoundOn") == "False")
					((AudioSource)wayPoint2[i].GetComponent(typeof(AudioSource))).enabled = false;
			}
			
			isHeliMove = true;
		}
		
		if(isHeliMove)
			StartCoroutine(heliTwoMove());
		// When wave two ends, it also destroys every wave-one object and raises isNextBox.
		if(!wayPoint2[0].gameObject.activeSelf &&!wayPoint2[1].gameObject.activeSelf  && isHeliInstantiate == true){
			yield return new WaitForSeconds (1);
			isWayPointClear2 = true;
			way++;
			isNextBox = true;
			for(i=0;i<wayPoint1.Length;i++)
				Destroy(wayPoint1[i].gameObject);
		}
			
		
	}
	/// <summary>
	/// Wave three follows heliTwo, checking three objects and destroying the wave-two objects on
	/// completion.
	/// </summary>
	public IEnumerator heliThree(){
		
		if (isWayPointClear3) yield break;
		
		
		if (Time.time > instantiateTime && !isHeliInstantiate) {
			isHeliInstantiate = true;
		
			for(i = 0;i<wayPoint3.Length;i++){
				wayPoint3[i].gameObject.SetActive(true);
				if(PlayerPrefs.GetString("SoundOn") == "False")	
					((AudioSource)wayPoint3[i].GetComponent(typeof(AudioSource))).enabled = false;
			}
			
			isHeliMove = true;
		}
	
		if(isHeliMove)
			StartCoroutine(heliThreeMove());
		
		if(!wayPoint3[0].gameObject.activeSelf &&!wayPoint3[1].gameObject.activeSelf  &&!wayPoint3[2].gameObject.activeSelf  && isHeliInstantiate == true){
			yield return new WaitForSeconds (1);
			isWayPointClear3 = true;
			way++;
			isNextBox = true;
			
			for(i=0;i<wayPoint2.Length;i++)
				Destroy(wayPoint2[i].gameObject);
		}
			
		
	}
	/// <summary>
	/// Wave four checks four objects and, unlike waves two and three, destroys no earlier wave.
	/// </summary>
	public IEnumerator heliFour(){
		
		if (isWayPointClear4) yield break;
		
		if (Time.time > instantiateTime && !isHeliInstantiate) {
			isHeliInstantiate = true;
		
			for(i = 0;i<wayPoint4.Length;i++){
				wayPoint4[i].gameObject.SetActive(true);
				if(PlayerPrefs.GetString("SoundOn") == "False")	
					((AudioSource)wayPoint4[i].GetComponent(typeof(AudioSource))).enabled = false;
			}
			
			isHeliMove = true;
		}
		
		if(isHeliMove)
			StartCoroutine(heliFourMove());
			
		
		if(!wayPoint4[0].gameObject.activeSelf &&!wayPoint4[1].gameObject.activeSelf  &&!wayPoint4[2].gameObject.activeSelf  &&!wayPoint4[3].gameObject.activeSelf  && isHeliInstantiate == true){
			yield return new WaitForSeconds (1);
				isWayPointClear4 = true;
			way++;
			isNextBox = true;
		}
			
		
	}
	
	
	/// <summary>
	/// Wave five checks five objects and, like wave four, destroys no earlier wave.
	/// </summary>
	public IEnumerator heliFive(){
	
		if (isWayPointClear5) yield break;
		
		if (Time.time > instantiateTime && !isHeliInstantiate) {
			isHeliInstantiate = true;
		
			for(i = 0;i<wayPoint5.Length;i++){
				wayPoint5[i].gameObject.SetActive(true);
				if(PlayerPrefs.GetString("SoundOn") == "False")
				((AudioSource)wayPoint5[i].GetComponent(typeof(AudioSource))).enabled = false;
			}
			
			isHeliMove = true;
		}
		
		if(isHeliMove)
			StartCoroutine(heliFiveMove());
		
		if(!wayPoint5[0].gameObject.activeSelf &&!wayPoint5[1].gameObject.activeSelf  &&!wayPoint5[2].gameObject.activeSelf  &&!wayPoint5[3].gameObject.activeSelf  &&!wayPoint5[4].gameObject.activeSelf  && isHeliInstantiate == true){
			yield return new WaitForSeconds (1);
			isWayPointClear5 = true;
			way++;
			isNextBox = true;
		}
			
			
		
	}
	 
	 /// <summary>
	 /// Turns each wave-one object a bounded amount toward the player per frame. RotateTowards
	 /// limits the turn to 2 * deltaTime radians, about 0.033 rad at 60 frames per second, so
	 /// turning fully around takes roughly 1.6 s. The zero magnitude delta keeps the direction's
	 /// length unchanged.
	 /// </summary>
	 public void RotateTowardsPlayer () {
		if(!isWayPointClear1){
			for(i = 0;i<wayPoint1.Length;i++){
				var targetDirection = Player.gameObject.transform.position - wayPoint1[i].transform.position;
				var rotSpeed = 2 * Time.deltaTime;
				var newDirection = Vector3.RotateTowards(wayPoint1[i].transform.forward, targetDirection, rotSpeed, 0);
             
            	 wayPoint1[i].transform.rotation = Quaternion.LookRotation(newDirection);
		}
		}
		
	}
	/// <summary>
	/// One movement step for wave one, run once per frame through heliOne. While not hovering, each
	/// of the five objects turns toward HeliSpawn[randomNumber + k] and moves toward it at 25 units
	/// per second; MoveTowards never overshoots, so an object lands exactly on its target.
	/// </summary>
	public IEnumerator heliOneMove(){
		 
		if (isWayPointClear1) yield break;
		
	if(!isHeliStop){
		
			isRotateTowardsPlayer = false;
		HeliMainWingRL.isWait = false;
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber],wayPoint1[0]);
		wayPoint1[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[0].gameObject.transform.position,HeliSpawn[randomNumber].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1],wayPoint1[1]);
		wayPoint1[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[1].gameObject.transform.position,HeliSpawn[randomNumber+1].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2],wayPoint1[2]);
		wayPoint1[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[2].gameObject.transform.position,HeliSpawn[randomNumber+2].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+3],wayPoint1[3]);
		wayPoint1[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[3].gameObject.transform.position,HeliSpawn[randomNumber+3].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+4],wayPoint1[4]);
		wayPoint1[4].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[4].gameObject.transform.position,HeliSpawn[randomNumber+4].transform.position, Time.deltaTime *25);
		
	} 

		
		// Arrival is judged by object 0 alone. When it sits on its target, the group starts
		// hovering, rotation toward the player is switched on, and the next offset is drawn from 0
		// to 9, so targets can reach HeliSpawn[13].
		if(!isHeliStop ){
				if(wayPoint1[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position){
			isRotateTowardsPlayer = true;
			randomNumber = UnityEngine.Random.Range(0,10);
			isHeliStop = true;
			HeliStopTime = (int)Time.time + 5;
			}
			}
		
		
		
		
		
		// After the pause, the group flies toward the targets picked with the new offset; for
		// example, if the draw gave 3, objects 0 to 4 head for HeliSpawn[3] to HeliSpawn[7].
		if(Time.time > HeliStopTime && isHeliStop){
			
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber],wayPoint1[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1],wayPoint1[1]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2],wayPoint1[2]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+3],wayPoint1[3]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+4],wayPoint1[4]);
			wayPoint1[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[0].gameObject.transform.position,HeliSpawn[randomNumber].transform.position, Time.deltaTime *25);
			wayPoint1[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[1].gameObject.transform.position,HeliSpawn[randomNumber+1].transform.position, Time.deltaTime *25);
			wayPoint1[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[2].gameObject.transform.position,HeliSpawn[randomNumber+2].transform.position, Time.deltaTime *25);
			wayPoint1[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[3].gameObject.transform.position,HeliSpawn[randomNumber+3].transform.position, Time.deltaTime *25);
			wayPoint1[4].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[4].gameObject.transform.position,HeliSpawn[randomNumber+4].transform.position, Time.deltaTime *25);
		
	}
			  
	// Once all five sit on their new targets while hovering, this call waits 5 s before clearing
	// isHeliStop. On the next step the group is already on its targets, so the arrival check at
	// once draws another offset and starts another pause.
	if(wayPoint1[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && 
			wayPoint1[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position &&
			wayPoint1[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position &&
			wayPoint1[3].gameObject.transform.position == HeliSpawn[randomNumber+3].transform.position &&
			wayPoint1[4].gameObject.transform.position == HeliSpawn[randomNumber+4].transform.position && isHeliStop){
			
			isRotateTowardsPlayer = true;
			yield return new WaitForSeconds (5);
			isHeliStop = false;
			
		}
				
	}
	/// <summary>
	/// Wave two's step also switches on the Detailed Smoke and Fire1 children of each object on
	/// every call, so each object needs both children. It clears HeliMainWingSpinMachineGun's flag
	/// instead of HeliMainWingRL's and moves two objects.
	/// </summary>
	public IEnumerator heliTwoMove(){
			
		if (isWayPointClear2) yield break;
		for(i=0; i < wayPoint2.Length; i++)
			(wayPoint2[i].transform.Find("Detailed Smoke").gameObject).SetActive(true);
		for(i=0; i < wayPoint2.Length; i++)
			(wayPoint2[i].transform.Find("Fire1").gameObject).SetActive(true);
		
		if(!isHeliStop){
			isRotateTowardsPlayer = false;
		HeliMainWingSpinMachineGun.isWait = false;
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber],wayPoint2[0]);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1],wayPoint2[1]);
		wayPoint2[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[0].gameObject. transform.position,HeliSpawn[randomNumber].transform.position, Time.deltaTime *25);
		wayPoint2[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[1].gameObject. transform.position,HeliSpawn[randomNumber+1].transform.position, Time.deltaTime *25);
		}
			
		if(!isHeliStop ){
			
			// Here both objects must arrive before hovering starts. The new offset is drawn from 0
			// to 7, so HeliSpawn[8] is the farthest target.
			if(wayPoint2[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position &&
			wayPoint2[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position){
			isRotateTowardsPlayer = true;
			randomNumber = UnityEngine.Random.Range(0,8);
			isHeliStop = true;
			HeliStopTime = (int)Time.time + 5;
		}
	}
		
		
		
		
		
		if(Time.time > HeliStopTime && isHeliStop){
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber],wayPoint2[0]);
			wayPoint2[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[0].gameObject.transform.position,HeliSpawn[randomNumber].transform.position, Time.deltaTime *25);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1],wayPoint2[1]);
			wayPoint2[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[1].gameObject.transform.position,HeliSpawn[randomNumber+1].transform.position, Time.deltaTime *25);
		
	}
		if(wayPoint2[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && 
			wayPoint2[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position && isHeliStop){
			
			isRotateTowardsPlayer = true;
			yield return new WaitForSeconds (5);
			isHeliStop = false;
			
		}
	
	}
	/// <summary>
	/// Wave three turns on the same smoke and fire children as heliTwoMove and moves three objects.
	/// </summary>
	public IEnumerator heliThreeMove(){
			
		if (isWayPointClear3) yield break;
		
		for(i=0; i < wayPoint3.Length; i++)
			(wayPoint3[i].transform.Find("Detailed Smoke").gameObject).SetActive(true);
		for(i=0; i < wayPoint3.Length; i++)
			(wayPoint3[i].transform.Find("Fire1").gameObject).SetActive(true);
		
		if(!isHeliStop){
			isRotateTowardsPlayer = false;
		HeliMainWingSpinMachineGun.isWait = false;
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber],wayPoint3[0]);
		wayPoint3[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[0].gameObject.transform.position,HeliSpawn[randomNumber].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1],wayPoint3[1]);
		wayPoint3[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[1].gameObject.transform.position,HeliSpawn[randomNumber+1].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2],wayPoint3[2]);
		wayPoint3[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[2].gameObject.transform.position,HeliSpawn[randomNumber+2].transform.position, Time.deltaTime *25);
		}
		
		if(!isHeliStop ){
				// The offset is drawn from 0 to 5 with three objects, so targets reach
				// HeliSpawn[7].
				if(wayPoint3[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && 
			wayPoint3[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position &&
			wayPoint3[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position){
		
				isRotateTowardsPlayer = true;
			randomNumber = UnityEngine.Random.Range(0,6);
			isHeliStop = true;
			HeliStopTime = (int)Time.time + 5;
		}
		}
		
		
		
		
		
		if(Time.time > HeliStopTime && isHeliStop){
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber],wayPoint3[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1],wayPoint3[1]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2],wayPoint3[2]);
			wayPoint3[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[0].gameObject.transform.position,HeliSpawn[randomNumber].transform.position, Time.deltaTime *25);
			wayPoint3[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[1].gameObject.transform.position,HeliSpawn[randomNumber+1].transform.position, Time.deltaTime *25);
			wayPoint3[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[2].gameObject.transform.position,HeliSpawn[randomNumber+2].transform.position, Time.deltaTime *25);
		
	}
		if(wayPoint3[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && 
			wayPoint3[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position && 
			wayPoint3[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position && isHeliStop){
			
			isRotateTowardsPlayer = true;
			yield return new WaitForSeconds (5);
			isHeliStop = false;
			
		}
	
	}
	/// <summary>
	/// Wave four moves four objects, turns on smoke and fire children like waves two and three, and
	/// clears HeliMainWingRL's flag like wave one.
	/// </summary>
	public IEnumerator heliFourMove(){
			
		if (isWayPointClear4) yield break;
		
		for(i=0; i < wayPoint4.Length; i++)
			(wayPoint4[i].transform.Find("Detailed Smoke").gameObject).SetActive(true);
		for(i=0; i < wayPoint4.Length; i++)
			(wayPoint4[i].transform.Find("Fire1").gameObject).SetActive(true);
		
		if(!isHeliStop){
			isRotateTowardsPlayer = false;
		HeliMainWingRL.isWait = false;
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber],wayPoint4[0]);
		wayPoint4[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[0].gameObject.transform.position,HeliSpawn[randomNumber].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1],wayPoint4[1]);
		wayPoint4[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[1].gameObject.transform.position,HeliSpawn[randomNumber+1].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2],wayPoint4[2]);
		wayPoint4[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[2].gameObject.transform.position,HeliSpawn[randomNumber+2].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+3],wayPoint4[3]);
		wayPoint4[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[3].gameObject.transform.position,HeliSpawn[randomNumber+3].transform.position, Time.deltaTime *25);
		}
		if(!isHeliStop ){
			
			// The offset is drawn from 0 to 5 with four objects, so the farthest target is
			// HeliSpawn[8].
			if(wayPoint4[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && 
			wayPoint4[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position &&
			wayPoint4[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position &&
			wayPoint4[3].gameObject.transform.position == HeliSpawn[randomNumber+3].transform.position){
			isRotateTowardsPlayer = true;
			randomNumber = UnityEngine.Random.Range(0,6);
			isHeliStop = true;
			HeliStopTime = (int)Time.time + 5;
		}
		}
		
		
		
		
		
		if(Time.time > HeliStopTime && isHeliStop){
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber],wayPoint4[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1],wayPoint4[1]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2],wayPoint4[2]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+3],wayPoint4[3]);
			wayPoint4[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[0].gameObject.transform.position,HeliSpawn[randomNumber].transform.position, Time.deltaTime *25);
			wayPoint4[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[1].gameObject.transform.position,HeliSpawn[randomNumber+1].transform.position, Time.deltaTime *25);
			wayPoint4[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[2].gameObject.transform.position,HeliSpawn[randomNumber+2].transform.position, Time.deltaTime *25);
			wayPoint4[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[3].gameObject.transform.position,HeliSpawn[randomNumber+3].transform.position, Time.deltaTime *25);
		
	}
		if(wayPoint4[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && 
			wayPoint4[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position && 
			wayPoint4[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position && 
			wayPoint4[3].gameObject.transform.position == HeliSpawn[randomNumber+3].transform.position && isHeliStop){
			
			isRotateTowardsPlayer = true;
			yield return new WaitForSeconds (5);
			isHeliStop = false;
			
		}
	
	}
	
	/// <summary>
	/// Wave five moves five objects and, unlike waves two to four, switches on no smoke or fire
	/// children.
	/// </summary>
	public IEnumerator heliFiveMove(){
			
		if (isWayPointClear5) yield break;
		
		if(!isHeliStop){
			isRotateTowardsPlayer = false;
		HeliMainWingRL.isWait = false;
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber],wayPoint5[0]);
		wayPoint5[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[0].gameObject.transform.position,HeliSpawn[randomNumber].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1],wayPoint5[1]);
		wayPoint5[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[1].gameObject.transform.position,HeliSpawn[randomNumber+1].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2],wayPoint5[2]);
		wayPoint5[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[2].gameObject.transform.position,HeliSpawn[randomNumber+2].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+3],wayPoint5[3]);
		wayPoint5[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[3].gameObject.transform.position,HeliSpawn[randomNumber+3].transform.position, Time.deltaTime *25);
		RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+4],wayPoint5[4]);
		wayPoint5[4].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[4].gameObject.transform.position,HeliSpawn[randomNumber+4].transform.position, Time.deltaTime *25);
		}
		if(!isHeliStop ){
			
			// The offset is drawn from 0 to 5 with five objects, so the farthest target is
			// HeliSpawn[9]. The print writes a log line each time the group starts hovering.
			if(wayPoint5[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && 
			wayPoint5[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position &&
			wayPoint5[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position &&
			wayPoint5[3].gameObject.transform.position == HeliSpawn[randomNumber+3].transform.position &&
			wayPoint5[4].gameObject.transform.position == HeliSpawn[randomNumber+4].transform.position){
			
			isRotateTowardsPlayer = true;
			randomNumber = UnityEngine.Random.Range(0,6);
			isHeliStop = true;
			HeliStopTime = (int)Time.time + 5;
			 print ("Active  eeeee");
		}
		}
		
		
		
		
		
		if(Time.time > HeliStopTime && isHeliStop){
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber],wayPoint5[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1],wayPoint5[1]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2],wayPoint5[2]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+3],wayPoint5[3]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+4],wayPoint5[4]);
			wayPoint5[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[0].gameObject.transform.position,HeliSpawn[randomNumber].transform.position, Time.deltaTime *25);
			wayPoint5[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[1].gameObject.transform.position,HeliSpawn[randomNumber+1].transform.position, Time.deltaTime *25);
			wayPoint5[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[2].gameObject.transform.position,HeliSpawn[randomNumber+2].transform.position, Time.deltaTime *25);
			wayPoint5[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[3].gameObject.transform.position,HeliSpawn[randomNumber+3].transform.position, Time.deltaTime *25);
			wayPoint5[4].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[4].gameObject.transform.position,HeliSpawn[randomNumber+4].transform.position, Time.deltaTime *25);
		
	}
		// As in heliOneMove, a completed pause-and-return cycle ends with a 5 s wait before flying
		// resumes.
		if(wayPoint5[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && 
			wayPoint5[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position && 
			wayPoint5[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position && 
			wayPoint5[3].gameObject.transform.position == HeliSpawn[randomNumber+3].transform.position && 
			wayPoint5[4].gameObject.transform.position == HeliSpawn[randomNumber+4].transform.position && isHeliStop){
			
			isRotateTowardsPlayer = true;
			yield return new WaitForSeconds (5);
			isHeliStop = false;
			
		}
		
	}
	
} 
