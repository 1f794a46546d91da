/*
 * Reads a number from this object's orientation. Each local axis whose dot product with world up
 * exceeds 0.6, or 0.5 for right and left, sets a fixed value.
 */
using UnityEngine;



public class Dice : MonoBehaviour {

	public int diceCount;
	public static Dice Instance;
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

	public int GetDiceCount()
	{
		diceCount = 0;
		regularDiceCount ();
		return diceCount;
	}

	void regularDiceCount()
	{
		
		// Later tests overwrite earlier ones: a tilt of 45° between up and forward gives dots of
		// about 0.707 and the result 3. If no test passes, the result is 0.
		if (Vector3.Dot (transform.forward, Vector3.up) > 0.6f) {
			diceCount = 5;
		}
		if (Vector3.Dot (-transform.forward, Vector3.up) > 0.6f) {
			diceCount = 2;
		}
		if (Vector3.Dot (transform.up, Vector3.up) > 0.6f) {
			diceCount = 3;
		}
		if (Vector3.Dot (-transform.up, Vector3.up) > 0.6f) {
			diceCount = 4;
		}
		if (Vector3.Dot (transform.right, Vector3.up) > 0.5f) {
			diceCount = 6;
		}
		if (Vector3.Dot (-transform.right, Vector3.up) > 0.5f) {
			diceCount = 1;
		}
	}



}
