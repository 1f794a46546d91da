/*
 * Each tool object sets Paint.toolType from its own GameObject name when clicked, and the eraser
 * and pencil play their AudioSource. Only the pencil sets pencilActive, which Paint needs for
 * drawing and DiceSwipeControl clears after a throw.
 */
using UnityEngine;

public class toolControl : MonoBehaviour {

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public static bool pencilActive = false;
	
	
	void OnMouseDown ()
	{
		if (gameObject.name == "eraser") 
		{
			Paint.toolType = "eraser";
			GetComponent<AudioSource>().Play();
			print ("eraser selected >>");
				}
		if (gameObject.name == "pencil") 
		{
			Paint.toolType = "pencil";
			pencilActive = true;
			GetComponent<AudioSource>().Play();
			print ("pencil selected >>");
		}
		if (gameObject.name == "Red") 
				{
						Paint.toolType = "Red";
						print ("Red selected >>");
				}
		if (gameObject.name == "pen") 
			{
				Paint.toolType = "pen";
				print ("pen selected >>");
			}

	}
}
