/*
 * Runs one throw of two dice from a mouse swipe and shows the result. A press spawns copies of
 * both prefabs at the camera, and the release turns the swipe into torque and force. A coroutine
 * then waits, reads a number from Dice and a color from Dice1, writes them to the Text fields and
 * destroys the copies. OnGUI draws a color image and a number image for the last result.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DiceSwipeControl : MonoBehaviour {


	public static DiceSwipeControl Instance;
	/// <summary>
	/// Needs at least 12 textures: 0 to 5 are color faces and 6 to 11 stand for the numbers 1 to 6,
	/// as OnGUI indexes them.
	/// </summary>
	public Texture[] dicsTextures;
	/// <summary>
	/// False until the first result; the coroutine then clears and sets it with no yield between,
	/// so the previous result stays drawn during the next throw.
	/// </summary>
	bool showResult;
	public GameObject orignalDice;
	public GameObject orignalDice1;
	/// <summary>
	/// Replaced on each press; the coroutine destroys whichever copies these point to when it runs.
	/// </summary>
	GameObject diceClone;
	GameObject diceClone1;
	/// <summary>
	/// Last value from Dice.Instance.GetDiceCount; OnGUI draws only for 1 to 6.
	/// </summary>
	public int diceCount;
	Vector3 initPos;
	float initXPos;
	public Camera dicePlayCam;
	public Text mytext;
	public Text mytext1;
	/// <summary>
	/// Cleared on release and set again at the end of getDiceCount, so only one throw is in flight
	/// at a time.
	/// </summary>
	public bool isDiceThrowable = true;
	float timeRate;
	public Transform diceCarrom;
	Vector3 currentCampPos;
	Vector3 objectPos;
	/// <summary>
	/// OnGUI matches this exactly against six color names, so null or any other value draws
	/// nothing.
	/// </summary>
	public string diceFace;
	public GameObject button1;
	float diceThrowInit;
	// Use this for initialization
	void Awake(){
	}
	void Start () {
	}
	// Update is called once per frame
	void Update () {

	    if(isDiceThrowable)
		{
			// The start point is kept in screen pixels, and the dice are spawned now so they exist
			// when the release applies force.
			if(Input.GetMouseButtonDown(0))
			{
				initPos=Input.mousePosition;
				initXPos=dicePlayCam.ScreenToViewportPoint(Input.mousePosition).x;
				generateDice();
			}
			// Recomputed every frame; on release it is the pointer's point 5 units in front of the
			// camera.
			Vector3 v=Input.mousePosition;
			v.z=5f;
			Vector3 lastPos=dicePlayCam.ScreenToWorldPoint(v);
			if(Input.GetMouseButtonUp(0))
			{
				// Converted only on release, so until then initPos holds screen pixels; addForce
				// expects both points in world space, at the same depth.
				initPos.z=5f;
				initPos=dicePlayCam.ScreenToWorldPoint(initPos);

				// Rotations are randomized before force is applied, and throwing is locked before
				// the coroutine starts, so later clicks are ignored.
				enableTheDice();
				addForce(lastPos);
				isDiceThrowable=false;
				StartCoroutine(getDiceCount());
			}
	}
	}
	void addForce(Vector3 lastPos){
		// The torque axis is the cross product of the two world points themselves, not of their
		// difference, applied as an impulse before the lift below.
		diceClone.GetComponent<Rigidbody>().AddTorque(Vector3.Cross(lastPos,initPos)*1000F,ForceMode.Impulse);
		diceClone1.GetComponent<Rigidbody>().AddTorque(Vector3.Cross(lastPos,initPos)*1000F,ForceMode.Impulse);

		// The lift adds an upward part to the throw. Example: initPos (0,0,5) and lastPos (2,0,5)
		// differ by (2,10,0); normalized times distance gives that difference back, so the force
		// is (60,300,0) times the mass.
		lastPos.y+=10f;
		diceClone.GetComponent<Rigidbody>().AddForce(
			                      (lastPos-initPos).normalized*
			                       Vector3.Distance(lastPos,initPos)*30f
			                      *diceClone.GetComponent<Rigidbody>().mass);
		// Scaled by diceClone's mass too, so both dice receive the same force.
		diceClone1.GetComponent<Rigidbody>().AddForce(
			(lastPos-initPos).normalized*
			Vector3.Distance(lastPos,initPos)*30f
			*diceClone.GetComponent<Rigidbody>().mass);
	}
	void enableTheDice(){
		// Random.Range with int arguments excludes the max, so each Euler angle is a whole number
		// from 0 to 179, replacing the rotation set at spawn.
		diceClone.transform.rotation=Quaternion.Euler (Random.Range(0,180),Random.Range(0,180),Random.Range(0,180));
		diceClone1.transform.rotation=Quaternion.Euler (Random.Range(0,180),Random.Range(0,180),Random.Range(0,180));
		diceThrowInit=0;
	}
	void generateDice(){
		diceClone = Instantiate (orignalDice, dicePlayCam.transform.position,Quaternion.Euler(Random.Range(0,180),Random.Range(0,180),Random.Range(0,180))) ;
		diceClone1 = Instantiate (orignalDice1, dicePlayCam.transform.position,Quaternion.Euler(Random.Range(0,180),Random.Range(0,180),Random.Range(0,180))) ;
	}
	IEnumerator getDiceCount()
	{
		// Timeline from release: first read at 5 s, stored read and display at 7 s, throwing
		// re-enabled at 22 s.
		yield return new WaitForSeconds(5f);
		Time.timeScale=1f;
		Dice.Instance.GetDiceCount ();
		Dice1.Instance.GetDiceFace ();
		yield return new WaitForSeconds (2f);
		showResult = false;
		// Cleared before reading again; only the calls that assign diceFace and diceCount keep
		// their results.
		Dice.Instance.diceCount = 0;
		Dice1.Instance.diceFace = null;
		Dice.Instance.GetDiceCount ();
		Dice1.Instance.GetDiceFace ();
		diceFace = Dice1.Instance.GetDiceFace ();
		diceCount = Dice.Instance.GetDiceCount ();
		mytext.text = "Number : " + diceCount;
		mytext1.text = "Color : " + diceFace;
		diceClone.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		diceClone1.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		Destroy (diceClone);
		Destroy (diceClone1);
		showResult = true;
		yield return new WaitForSeconds (15f);
		// With pencilActive false, Paint stops drawing until the pencil tool is clicked again.
		isDiceThrowable = true;
		button1.SetActive(true);
		toolControl.pencilActive = false;
	}
	/// <summary>
	/// OnGUI may run several times a frame; the images draw only while showResult is set.
	/// </summary>
	void OnGUI(){
		// Each block pairs one count with one color: the color image sits at y 90 and the number
		// image at y 20, both at x 220. Sizes use integer division, so 1920×1080 gives 128×120
		// boxes.
		if(showResult)
		{
			if( diceCount == 1 && diceFace=="Blue")
			{
				// Color index used in every block: Black 0, Blue 1, Red 2, Pink 3, Yellow 4, Green
				// 5; count 1 uses number index 6.
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[1]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[6]);
			}			
			if( diceCount == 1 && diceFace=="Yellow")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[4]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[6]);
			}
			if( diceCount == 1 && diceFace=="Pink")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[3]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[6]);
			}
			if( diceCount == 1 && diceFace=="Red")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[2]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[6]);
			}
			if( diceCount == 1 && diceFace=="Black")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[0]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[6]);
			}
			if( diceCount == 1 && diceFace=="Green")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[5]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[6]);
			}
			// Count 2 uses number index 7.
			if( diceCount == 2 && diceFace=="Blue")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[1]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[7]);
			}			
			if( diceCount == 2 && diceFace=="Yellow")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[4]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[7]);
			}
			if( diceCount == 2 && diceFace=="Pink")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[3]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[7]);
			}
			if( diceCount == 2 && diceFace=="Red")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[2]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[7]);
			}
			if( diceCount == 2 && diceFace=="Black")
			{	
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[0]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[7]);
			}
			if( diceCount == 2 && diceFace=="Green")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[5]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[7]);
			}
			// Count 3 uses number index 8.
			if( diceCount == 3 && diceFace=="Blue")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[1]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[8]);
			}			
			if( diceCount == 3 && diceFace=="Yellow")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[4]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[8]);
			}
			if( diceCount == 3 && diceFace=="Pink")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[3]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[8]);
			}
			if( diceCount == 3 && diceFace=="Red")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[2]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[8]);
			}
			if( diceCount == 3 && diceFace=="Black")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[0]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[8]);
			}
			if( diceCount == 3 && diceFace=="Green")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[5]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[8]);
			}
			// Count 4 uses number index 9.
			if( diceCount == 4 && diceFace=="Blue")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[1]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[9]);
			}			
			if( diceCount == 4 && diceFace=="Yellow")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[4]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[9]);
			}
			if( diceCount == 4 && diceFace=="Pink")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[3]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[9]);
			}
			if( diceCount == 4 && diceFace=="Red")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[2]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[9]);
			}
			if( diceCount == 4 && diceFace=="Black")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[0]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[9]);
			}
			if( diceCount == 4 && diceFace=="Green")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[5]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[9]);
			}
			// Count 5 uses number index 10.
			if( diceCount == 5 && diceFace=="Blue")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[1]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[10]);
			}			
			if( diceCount == 5 && diceFace=="Yellow")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[4]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[10]);
			}
			if( diceCount == 5 && diceFace=="Pink")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[3]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[10]);
			}
			if( diceCount == 5 && diceFace=="Red")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[2]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[10]);
			}
			if( diceCount == 5 && diceFace=="Black")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[0]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[10]);
			}
			if( diceCount == 5 && diceFace=="Green")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[5]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[10]);
			}
			// Count 6 uses index 11, the last block; any other count draws nothing.
			if( diceCount == 6 && diceFace=="Blue")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[1]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[11]);
			}			
			if( diceCount == 6 && diceFace=="Yellow")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[4]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[11]);
			}
			if( diceCount == 6 && diceFace=="Pink")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[3]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[11]);
			}
			if( diceCount == 6 && diceFace=="Red")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[2]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[11]);
			}
			if( diceCount == 6 && diceFace=="Black")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[0]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[11]);
			}
			if( diceCount == 6 && diceFace=="Green")
			{
				GUI.Box(new Rect(220,90,Screen.width/15,Screen.height/9),dicsTextures[5]);
				GUI.Box(new Rect(220,20,Screen.width/15,Screen.height/9),dicsTextures[11]);
			}
		}
	}



	}
