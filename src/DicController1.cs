/*
 * Single-die version of the same cycle. A left-button release during throwdice clones orignalDice,
 * and a coroutine waits ten seconds of scaled time. It then reads a colour through Dice2.Instance
 * into diceFace, destroys the clone and allows the next throw. OnGUI draws one texture for that
 * colour.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class DicController1 : MonoBehaviour {

	private bool showResult;

	public static DicController1 instance;
	public Texture[] dicsTextures;
	public GameObject orignalDice;
	public int diceCount;

	public Camera dicePlayCam;
	private GameObject diceClone;

	private Vector3 initPos;
	private float initXPos;
	private float timeRate;

	[HideInInspector]
	public bool isDiceThrowable= true;

	private Vector3 currentCampPos;
	private Vector3 objectPos;

	public Text mytext;
	public Text mytext1;
	public Transform diceCarrom;
	public string diceFace;

	internal float diceThrowInit;
	public GameObject button1;

	void Start () {
	}
	
	void Update () {
	}

	public void throwdice()
	{
		if (isDiceThrowable) {
			
			if (Input.GetMouseButtonUp (0)) {

				generateDice ();
				isDiceThrowable = false;
				StartCoroutine (getDiceCount ());
				
			}
		}
	}

	private void addForce(Vector3 lastPos)
	{
		
		diceClone.GetComponent<Rigidbody> ().AddTorque (Vector3.Cross (lastPos, initPos) * 1000, ForceMode.Impulse);
		lastPos.y += 10;
		diceClone.GetComponent<Rigidbody> ().AddForce ((lastPos - initPos).normalized * Vector3.Distance (lastPos, initPos) * 30 * diceClone.GetComponent<Rigidbody> ().mass);

	}

	void enableTheDice()
	{
		// The x angle here ranges over 0–89, not 0–179 as in generateDice.
		diceClone.transform.rotation = Quaternion.Euler (Random.Range (0, 90), Random.Range (0, 180), Random.Range (0, 90));
		diceThrowInit = 0;
	}

	void generateDice()
	{
		Vector3 initialPosition = new Vector3(-1.5f, 21.2f, 0f);
		// The random rotation is multiplied onto transform.rotation, so it is applied in this
		// object's frame.
		diceClone = Instantiate(orignalDice, initialPosition,transform.rotation*Quaternion.Euler (Random.Range (0, 180), Random.Range (0, 180), Random.Range (0, 90)));
	}

	/// <summary>
	/// The first read's result is dropped; only the read after the second wait is stored.
	/// showResult is cleared and set within one step, so OnGUI keeps showing the previous colour
	/// during the wait.
	/// </summary>
	IEnumerator getDiceCount()
	{
		yield return new WaitForSeconds (5f);
		Time.timeScale = 1;
		Dice2.Instance.GetDiceFace ();
		yield return new WaitForSeconds (5f);
		showResult = false;

		Dice2.Instance.diceFace = null;
		Dice2.Instance.GetDiceFace ();
		diceFace = Dice2.Instance.GetDiceFace ();
		diceClone.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		Destroy (diceClone);
		showResult = true;
		isDiceThrowable = true;
	}

	void OnGUI() 
	{
		if (showResult)
		{
			 // The texture order differs from DicController: Red 0, Blue 1, Pink 2, Green 3, Black
			 // 4, Yellow 5, so dicsTextures needs six entries. At 1920×1080 the box is 240×216.
			 if (diceFace== "Blue") 
			{
				GUI.Box (new Rect (110, 60, Screen.width / 8, Screen.height / 5), dicsTextures [1]);
			}
			if (diceFace== "Yellow")
			 {
				GUI.Box (new Rect (110, 60, Screen.width / 8, Screen.height / 5), dicsTextures [5]);
			}
			if (diceFace ==  "Pink")
			{
				GUI.Box (new Rect (110, 60, Screen.width / 8, Screen.height / 5), dicsTextures [2]);
			}

			if (diceFace== "Red") 
			{
				GUI.Box (new Rect (110, 60, Screen.width / 8, Screen.height / 5), dicsTextures [0]);
			}
			if (diceFace ==  "Black") 
			{
				GUI.Box (new Rect (110, 60, Screen.width / 8, Screen.height / 5), dicsTextures [4]);
			}
			if (diceFace==  "Green") {
				GUI.Box (new Rect (110, 60, Screen.width / 8, Screen.height / 5), dicsTextures [3]);
			}
		}
	}
}
