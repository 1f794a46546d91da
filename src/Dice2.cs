/*
 * Reports which colored face of a die points up by testing each local axis against world up; Start
 * also publishes the instance through the static Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dice2 : MonoBehaviour {

	public static Dice2 Instance;
	public string diceFace;
	Vector3 initPos;
	// Use this for initialization
	void Start () {
		GetComponent<Rigidbody>().solverIterationCount = 250;
		Instance = this;
		initPos = transform.position;
	}
	void OnEnable(){
		initPos = transform.position;
	}

	public string GetDiceFace(){
		// Cleared first, so a die with no axis passing the test returns null.
		diceFace = null;
		regularDiceFace ();
		return diceFace;
	}

			/// <summary>
			/// An axis counts as up when its dot with world up exceeds 0.6, within about 53° of
			/// vertical; if two pass, the later check wins.
			/// </summary>
			void regularDiceFace(){
				if (Vector3.Dot (transform.forward, Vector3.up) > 0.6f){ diceFace = "Red";}
				if (Vector3.Dot (-transform.forward, Vector3.up) > 0.6f){ diceFace = "Green";}
				if (Vector3.Dot (transform.up, Vector3.up) > 0.6f){ diceFace ="Pink";}
				if (Vector3.Dot (-transform.up, Vector3.up) > 0.6f){ diceFace ="Blue";}
				if (Vector3.Dot (transform.right, Vector3.up) > 0.6f){ diceFace ="Yellow";}
				if (Vector3.Dot (-transform.right, Vector3.up) > 0.6f){ diceFace ="Black";}

	}


}
