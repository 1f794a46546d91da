using UnityEngine;
/// <summary>
/// Fix3d text.
/// </summary>
public class Fix3dTextCS : MonoBehaviour {
	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;
	/// <summary>
	/// Reshapes the inspector text once at startup, so later edits to text are not shown on the
	/// TextMesh.
	/// </summary>
	void Start () {
		GetComponent<TextMesh>().text= ArabicSupport.ArabicFixer.Fix(text,tashkeel,hinduNumbers);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
