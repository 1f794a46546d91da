/*
 * Runs the same orientation test as Dice, with 0.6 throughout, and maps each upward axis to a
 * colour name. Start publishes the last started instance as Dice1.Instance.
 */
using UnityEngine;



public class Dice1 : MonoBehaviour {

	public string diceFace;
	public static Dice1 Instance;
	internal Vector3 initPos;






	void Start () {
		GetComponent<Rigidbody> ().solverIterationCount = 250;

		Instance = this;
		initPos = transform.position;
	}
	void OnEnable()
	{
		initPos = transform.position;

	}

	public string GetDiceFace()
	{
		diceFace = null;
		regularDiceFace ();
		return diceFace;
	}

	void regularDiceFace()
	{

		// Later tests win when two axes pass. Local up pointing straight up gives a dot of 1 and
		// "Pink"; if no axis passes, GetDiceFace returns null.
		if (Vector3.Dot (transform.forward, Vector3.up) > 0.6f) {
			diceFace = "Red";
		}
		if (Vector3.Dot (-transform.forward, Vector3.up) > 0.6f) {
			diceFace = "Green";
		}
		if (Vector3.Dot (transform.up, Vector3.up) > 0.6f) {
			diceFace = "Pink";
		}
		if (Vector3.Dot (-transform.up, Vector3.up) > 0.6f) {
			diceFace = "Blue";
		}
		if (Vector3.Dot (transform.right, Vector3.up) > 0.6f) {
			diceFace = "Yellow";
		}
		if (Vector3.Dot (-transform.right, Vector3.up) > 0.6f) {
			diceFace = "Black";
		}
	}



}
