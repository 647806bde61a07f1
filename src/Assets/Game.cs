/*
 * Builds an endless path of blocks ahead of the muncher object. Start lays 400 blocks along x from
 * -200 to 199, and each Update drops the blocks far behind the muncher, appends three new blocks
 * stepping right, up or down from currentPos, and gives a random color to every block at or behind
 * the muncher's x.
 */
using UnityEngine;
using System.Collections.Generic;

public class Game : MonoBehaviour {
	public GameObject Block;
	public Vector3 currentPos;
	public GameObject muncher;
	List<GameObject> blockList;
	public Game(){
		currentPos=new Vector3(0,0,0);
		blockList = new List<GameObject>();
	}
	void Start () {
		for (int i=-200; i<200;i++){
			blockList.Add((GameObject)Instantiate (Block, new Vector3(i,0,6), Quaternion.Euler(-90, 0, 0)));
		}
		currentPos=new Vector3(199,0,6);
	}
	int lastChoice;
	void Update () {
		// New blocks keep or increase x, so the list stays ordered by x and trimming can stop at
		// the first block still within 200 units.
		while (blockList[0].transform.position.x < muncher.transform.position.x-200){
			Destroy(blockList[0]);
			blockList.RemoveAt(0);
		}
		for (int i=0; i<3; i++){
			int random=UnityEngine.Random.Range(0,10);
			int choice=0;
			// Range(0,10) returns 0 to 9, so the last move repeats 8 times in 10.
			if (random<=7){
				choice=lastChoice;
			}
			else{
				// After an up step the redraw excludes down, and after a down step it excludes up,
				// so the path never reverses vertically at once.
				if (lastChoice==1)
				{
					do
					{
						choice = UnityEngine.Random.Range(0, 3);
					}
					while (choice == 2);
				}
				else if (lastChoice==2)
				{
					do
					{
						choice = UnityEngine.Random.Range(0, 3);
					} while (choice == 1);
				}
				else
				{
					choice = UnityEngine.Random.Range(0, 3);
				}
			}
			lastChoice=choice;
			Vector3 newPos=new Vector3(0,0,0);
			switch (choice){
			case 0:
				newPos=new Vector3(currentPos.x+1,currentPos.y,currentPos.z);
				break;
			case 1:
				newPos=new Vector3(currentPos.x,currentPos.y+1,currentPos.z);
				break;
			case 2:
				newPos=new Vector3(currentPos.x,currentPos.y-1,currentPos.z);
				break;
			}
			blockList.Add((GameObject)Instantiate (Block, newPos, Quaternion.Euler(-90, 0, 0)));
			currentPos=newPos;	
		}
		foreach (GameObject obj in blockList){
			Vector3 objVector=obj.transform.position;
			if (objVector.x <= muncher.transform.position.x){
				obj.renderer.material.color=new Color(UnityEngine.Random.Range(0f,1f),UnityEngine.Random.Range(0f,1f),UnityEngine.Random.Range(0f,1f));
			}
		}
	}
}
