/*
 * On start, sets the attached GUIText to ArabicFixer.Fix of text, passing the tashkeel and
 * hinduNumbers flags.
 */
using UnityEngine;
using ArabicSupport;

public class FixGUITextCS : MonoBehaviour {
	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;
	void Start () {
		this.gameObject.GetComponent<GUIText>().text= ArabicFixer.Fix(text,tashkeel,hinduNumbers);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
