/*
 * Raises the material's _Cutoff from 0 to 1 over timeToComplete seconds; with 3, each frame adds
 * deltaTime/3, reaching 1 after about 3 s.
 */
using UnityEngine;
using System.Collections;

public class LoadStartScene : MonoBehaviour {

	public int timeToComplete = 3;
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(RadialProgress(timeToComplete));
	}
	
	IEnumerator RadialProgress(float time)
	{
		float rate = 1.0f/time;
		float i = 0.0f;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			gameObject.GetComponent<Renderer>().material.SetFloat("_Cutoff", i);
			yield return 0;
		}
	}
}
