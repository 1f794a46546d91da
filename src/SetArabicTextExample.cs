/*
 * On start, shows text both unchanged and as returned by ArabicFixer.Fix with both options off.
 */
using UnityEngine;
using ArabicSupport;
public class SetArabicTextExample : MonoBehaviour {

	public string text;
	void Start () {
		GetComponent<GUIText>().text="This sentence (wrong display):\n"+text+"\n\nWill appear correctly as:\n" + ArabicFixer.Fix(text,false,false);
	}
	
	void Update () {
	}
}
