using UnityEngine;
using UnityEngine.SceneManagement;
public class NewExit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void exitGame()
	{
		// Does nothing in the editor; only a built player quits.
		Application.Quit ();
	}
	public void newGame()
	{
		// Loads by name, so the scene must be in the build settings with exactly this name.
		SceneManager.LoadScene ("DiceMain");
	}
	public void newGame1()
	{
		SceneManager.LoadScene ("Game2");
	}
}
