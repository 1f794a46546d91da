/*
 * Draws by spawning a dotBase copy wherever the mouse ray hits the object named Cube1 within 100
 * units. A copy is spawned once per frame while toolControl.pencilActive is true and mouseLeft is
 * held or the first touch is moving. Each copy takes currentColor through dotControl.
 */
using UnityEngine;

public class Paint : MonoBehaviour {

	public Transform dotBase;
	public KeyCode mouseLeft;
	public static Color currentColor;
	public static string toolType = null;

	public static bool activatePencil;
	


	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit; 
         if ( Physics.Raycast (ray,out hit,100f)) 
		{
						if (toolControl.pencilActive && (Input.GetKey (mouseLeft) || Input.touchCount>0 && Input.GetTouch(0).phase == TouchPhase.Moved)) {
								if (hit.collider.gameObject.name == "Cube1") {
										Instantiate (dotBase, hit.point, dotBase.rotation) ;
			
								}
			print("we select here a pencil ");
						}
				}
		}



	void OnMouseDown(){

		Vector3 p=Input.mousePosition;
		Vector3 p2 = Camera.main.ScreenToWorldPoint (p);
			
		if (Input.GetKey(mouseLeft)) {
			print("this is "+p2);
			print("here is "+p);

		} 

}
}
