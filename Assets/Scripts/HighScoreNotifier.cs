using UnityEngine;
using UnityEngine.UI;

public class HighScoreNotifier : MonoBehaviour {

	public Text MyText;
	public bool Called;

	Text text;

	// Use this for initialization
	void Start () {
		text = GetComponent<Text> ();

	}
	
	// Update is called once per frame
	void Update () {
		if (HighScore.ThisIsAnHighScore) {
			// Rewritten every frame while the flag holds; color tags need rich text.
			text.text = " <color=red>HIGHSCORE</color> ";
		}

	}
}
