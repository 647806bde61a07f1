using UnityEngine;

public class StartScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyDown is true only on the frame Space is pressed.
		if (Input.GetKeyDown (KeyCode.Space)) {
			Application.LoadLevel("GameScene");
		}
	}
}
