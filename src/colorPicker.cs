/*
 * Clicking this object's collider sets Paint.currentColor to its sprite colour, plays its audio
 * and logs the colour.
 */
using UnityEngine;

public class colorPicker : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnMouseDown(){
		
		Paint.currentColor = this.GetComponent<SpriteRenderer>().color;
		this.GetComponent<AudioSource> ().Play();
		print ("we select c0lor : " + Paint.currentColor);
			
	}
}
