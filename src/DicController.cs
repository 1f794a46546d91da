/*
 * Throws a pair of dice on a left-button release, reads a number and a colour after a delay, and
 * draws matching textures. throwdice instantiates clones of orignalDice and orignalDice1, clears
 * isDiceThrowable and starts getDiceCount. That coroutine waits two five-second spans of scaled
 * time and reads the result through Dice.Instance and Dice1.Instance. It writes the result to
 * diceCount, diceFace and two Text labels, destroys both clones and allows the next throw. OnGUI
 * turns diceCount and diceFace into two textures from dicsTextures.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class DicController : MonoBehaviour {

	/// <summary>
	/// Stays false until the first read-out finishes, so OnGUI draws nothing before the first throw
	/// completes.
	/// </summary>
	private bool showResult;

	public static DicController instance;
	/// <summary>
	/// Needs at least twelve entries: OnGUI uses indices 0 to 5 for colours and 6 to 11 for the
	/// numbers 1 to 6.
	/// </summary>
	public Texture[] dicsTextures;
	public GameObject orignalDice;
	public GameObject orignalDice1;
	/// <summary>
	/// Last number read: 1 to 6, or 0 when no face pointed clearly up, and no OnGUI branch draws 0.
	/// </summary>
	public int diceCount;

	public Camera dicePlayCam;
	private GameObject diceClone;
	private GameObject diceClone1;

	private Vector3 initPos;
	private float initXPos;
	private float timeRate;

	/// <summary>
	/// Cleared when a throw starts and set again only at the end of getDiceCount, so this
	/// controller has one pair of clones at a time.
	/// </summary>
	[HideInInspector]
	public bool isDiceThrowable= true;

	private Vector3 currentCampPos;
	private Vector3 objectPos;

	public Text mytext;
	public Text mytext1;
	public Transform diceCarrom;
	/// <summary>
	/// Last colour read; null when no face passed the check, and null matches no OnGUI branch.
	/// </summary>
	public string diceFace;

	internal float diceThrowInit;
	public GameObject button1;

	void Start () {
	}
	
	void Update () {
	}

	/// <summary>
	/// The clone pair is instantiated and read out only on a frame where the left button is
	/// released, so calls on other frames leave no dice in the scene.
	/// </summary>
	public void throwdice()
	{
		// Checked first, so button releases during the read-out do nothing.
		if (isDiceThrowable) {
			
			if (Input.GetMouseButtonUp (0)) {

				generateDice ();
				// Cleared in the same frame the clones are made; otherwise a second call this
				// frame would see the same button release and make another pair.
				isDiceThrowable = false;
				StartCoroutine (getDiceCount ());
				
			}
		}
	}

	/// <summary>
	/// Torque is Cross(lastPos, initPos) times 1000, applied as an impulse, and it is taken before
	/// lastPos is raised. The normalized direction times the distance gives back the vector, so the
	/// force is (lastPos + 10 up − initPos) · 30 · mass. Example: initPos at its default zero and
	/// lastPos (1,0,0) give zero torque and a force of (30, 300, 0) · mass. Both clones are scaled
	/// by diceClone's mass.
	/// </summary>
	private void addForce(Vector3 lastPos)
	{
		
		diceClone.GetComponent<Rigidbody> ().AddTorque (Vector3.Cross (lastPos, initPos) * 1000, ForceMode.Impulse);
		diceClone1.GetComponent<Rigidbody> ().AddTorque (Vector3.Cross (lastPos, initPos) * 1000, ForceMode.Impulse);
		lastPos.y += 10;
		diceClone.GetComponent<Rigidbody> ().AddForce ((lastPos - initPos).normalized * Vector3.Distance (lastPos, initPos) * 30 * diceClone.GetComponent<Rigidbody> ().mass);
		diceClone1.GetComponent<Rigidbody> ().AddForce ((lastPos - initPos).normalized * Vector3.Distance (lastPos, initPos) * 30 * diceClone.GetComponent<Rigidbody> ().mass);

	}

	/// <summary>
	/// Random.Range with int bounds excludes the top value, so angles are whole degrees, 0–179
	/// about x and y and 0–89 about z.
	/// </summary>
	void enableTheDice()
	{
		diceClone.transform.rotation = Quaternion.Euler (Random.Range (0, 180), Random.Range (0, 180), Random.Range (0, 90));
		diceClone1.transform.rotation = Quaternion.Euler (Random.Range (0, 180), Random.Range (0, 180), Random.Range (0, 90));
		diceThrowInit = 0;
	}

	/// <summary>
	/// Each call overwrites diceClone and diceClone1. throwdice calls it only while isDiceThrowable
	/// is true, and getDiceCount destroys the pair before that flag is set again.
	/// </summary>
	void generateDice()
	{
		Vector3 initialPosition = new Vector3(-1.5f, 21.2f, 0f);
		Vector3 initialPosition1 = new Vector3 (-2.2f, 19f, 0);
		diceClone = Instantiate (orignalDice, initialPosition, Quaternion.Euler (Random.Range (0, 180), Random.Range (0, 180), Random.Range (0, 90)));
		diceClone1 = Instantiate (orignalDice1, initialPosition1, Quaternion.Euler (Random.Range (0, 180), Random.Range (0, 180), Random.Range (0, 90)));
	}

	/// <summary>
	/// The first read, after five seconds, refreshes the Dice and Dice1 fields, but its results are
	/// dropped. Only the read after the second five-second wait is stored and shown.
	/// </summary>
	IEnumerator getDiceCount()
	{
		// WaitForSeconds counts scaled time, so this span stretches when Time.timeScale is below 1
		// and never ends at 0; the scale is set to 1 only after this wait.
		yield return new WaitForSeconds (5f);
		Time.timeScale = 1;
		Dice.Instance.GetDiceCount ();
		Dice1.Instance.GetDiceFace ();
		yield return new WaitForSeconds (5f);
		showResult = false;
		// GetDiceCount and GetDiceFace also clear their own field before reading, so each read
		// reflects only the die's orientation at that moment.
		Dice.Instance.diceCount = 0;
		Dice1.Instance.diceFace = null;
		Dice.Instance.GetDiceCount ();
		Dice1.Instance.GetDiceFace ();
		diceFace = Dice1.Instance.GetDiceFace ();
		diceCount = Dice.Instance.GetDiceCount ();
		// Concatenating a null diceFace adds nothing, so the label then reads "Color : " alone.
		mytext.text = "Number : " + diceCount;
		mytext1.text = "Color : " + diceFace;
		diceClone.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		diceClone1.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		// The read-out above must come first; Destroy removes both clones at the end of this
		// frame.
		Destroy (diceClone);
		Destroy (diceClone1);
		// showResult is cleared and set again within this one coroutine step, so OnGUI never runs
		// in between. After the first throw, the previous result stays drawn through the next
		// ten-second wait.
		showResult = true;
		isDiceThrowable = true;
	}

	void OnGUI()
	{
		// showResult is false during the read-out, so nothing is drawn while the dice are being
		// read.
		if (showResult) {
			
			// Each of the 36 branches tests one number–colour pair, and at most one can match. The
			// lower box, at y 180, shows the colour: Black 0, Blue 1, Red 2, Pink 3, Yellow 4,
			// Green 5. The upper box, at y 20, shows index number + 5. Example: 4 and Pink draw
			// dicsTextures[3] and [9]. Box sizes use integer division, so 1920×1080 gives 128×120.
			if (diceCount == 1 && diceFace=="Blue") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [1]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [6]);


			}
			if (diceCount == 1 && diceFace=="Yellow") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [4]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [6]);

			}
			if (diceCount == 1 && diceFace=="Pink") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [3]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [6]);

			}
			if (diceCount == 1 && diceFace=="Red") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [2]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [6]);

			}
			if (diceCount == 1 && diceFace=="Black") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [0]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [6]);

			}
			if (diceCount == 1 && diceFace=="Green") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [5]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [6]);

			}
			// A number of 2 moves the upper texture to index 7; the colour indices repeat.
			if (diceCount == 2 && diceFace=="Blue") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [1]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [7]);

			}
			if (diceCount == 2 && diceFace=="Yellow") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [4]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [7]);

			}
			if (diceCount == 2 && diceFace=="Pink") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [3]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [7]);

			}
			if (diceCount == 2 && diceFace=="Red") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [2]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [7]);

			}
			if (diceCount == 2 && diceFace=="Black") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [0]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [7]);

			}
			if (diceCount == 2 && diceFace=="Green") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [5]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [7]);

			}
			if (diceCount == 3 && diceFace=="Blue") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [1]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [8]);

			}
			if (diceCount == 3 && diceFace=="Yellow") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [4]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [8]);

			}
			if (diceCount == 3 && diceFace=="Pink") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [3]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [8]);

			}
			if (diceCount == 3 && diceFace=="Red") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [2]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [8]);

			}
			if (diceCount == 3 && diceFace=="Black") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [0]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [8]);

			}
			if (diceCount == 3 && diceFace=="Green") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [5]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [8]);

			}
			if (diceCount == 4 && diceFace=="Blue") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [1]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [9]);

			}
			if (diceCount == 4 && diceFace=="Yellow") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [4]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [9]);

			}
			if (diceCount == 4 && diceFace=="Pink") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [3]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [9]);


			}
			if (diceCount == 4 && diceFace=="Red") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [2]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [9]);

			}
			if (diceCount == 4 && diceFace=="Black") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [0]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [9]);

			}
			if (diceCount == 4 && diceFace=="Green") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [5]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [9]);

			}
			if (diceCount == 5 && diceFace=="Blue") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [1]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [10]);

			}
			if (diceCount == 5 && diceFace=="Yellow") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [4]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [10]);

			}
			if (diceCount == 5 && diceFace=="Pink") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [3]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [10]);

			}
			if (diceCount == 5 && diceFace=="Red") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [2]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [10]);

			}
			if (diceCount == 5 && diceFace=="Black") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [0]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [10]);

			}
			if (diceCount == 5 && diceFace=="Green") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [5]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [10]);

			}
			// A number of 6 uses the last index, 11.
			if (diceCount == 6 && diceFace=="Blue") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [1]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [11]);

			}
			if (diceCount == 6 && diceFace=="Yellow") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [4]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [11]);

			}
			if (diceCount == 6 && diceFace=="Pink") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [3]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [11]);

			}
			if (diceCount == 6 && diceFace=="Red") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [2]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [11]);

			}
			if (diceCount == 6 && diceFace=="Black") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [0]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [11]);

			}
			if (diceCount == 6 && diceFace=="Green") {
				
				GUI.Box (new Rect(250, 180, Screen.width / 15, Screen.height / 9), dicsTextures [5]);
				GUI.Box (new Rect (250, 20, Screen.width / 15, Screen.height / 9), dicsTextures [11]);

			}
		}
	}
}
