using UnityEngine;
using ArabicSupport;

public class FixGUITextCS : MonoBehaviour {
	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;
	/// <summary>
	/// Passes false for both flags, so the tashkeel and hinduNumbers fields have no effect here.
	/// </summary>
	void Start () {
		this.gameObject.GetComponent<GUIText>().text= ArabicFixer.Fix(text,false,false);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
