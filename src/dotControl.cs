using UnityEngine;

public class dotControl : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Takes the colour in use when the dot is created; changing the colour later leaves
		// existing dots as they are.
		GetComponent<SpriteRenderer>().color = Paint.currentColor;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseOver()
	{
		// Hovering with the eraser selected removes the dot at once.
		if (Paint.toolType == "eraser") {
			gameObject.transform.localScale = new Vector3 (100f, 100f, 4f);
			Destroy (gameObject);
		}

	}

	void OnCollisionEnter(Collision col){				
				// Matched by exact object name, so renaming the pencil object stops this removal.
				if (col.gameObject.name == "pencil") {					
						Destroy (gameObject);
				}
		}

}
