/*
 * Moves this object one unit each frame: down or up while that arrow key is held, otherwise right.
 * It flashes the MunchyPic object in random colors and returns to TitleScene once it has been away
 * from nearby colliders for too long.
 */
using UnityEngine;

public class Muncher : MonoBehaviour {
	Vector3 right = new Vector3(1,0,0);
	Vector3 up = new Vector3(0,1,0);
	Vector3 down = new Vector3(0,-1,0);
	Vector3 dir;
	RaycastHit hit;
	int offCounter=0;
	bool offOnce;

	void Start () {
		dir=right;
	}
	
	// Update is called once per frame
	void Update () {
		GameObject.Find ("MunchyPic").renderer.material.color=new Color(UnityEngine.Random.Range(0f,1f),UnityEngine.Random.Range(0f,1f),UnityEngine.Random.Range(0f,1f));
		if (Input.GetKey (KeyCode.DownArrow)){
			dir=down;
			transform.position=new Vector3(transform.position.x,transform.position.y-1,transform.position.z);
		}
		else if (Input.GetKey (KeyCode.UpArrow)){
			dir=up;
			transform.position=new Vector3(transform.position.x,transform.position.y+1,transform.position.z);
		}
		else {
			transform.position=new Vector3(transform.position.x+1,transform.position.y,transform.position.z);
		}
		// A radius-5 sphere is cast along forward for up to 15 units, and a hit resets the miss
		// count.
		if (Physics.SphereCast(transform.position, 5, transform.forward*3, out hit,15)){
			offCounter=0;
					}
		else {
			// The count is checked before it is incremented, so the title scene loads on the
			// seventh miss in a row.
			if (offCounter>=6){
				Application.LoadLevel("TitleScene");
			}
			offOnce=true;
			offCounter++;
		}
	}
}
