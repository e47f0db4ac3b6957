using UnityEngine;

[ExecuteInEditMode] //Will run this in the editor window; not necessary for build of game, so long as final result works.
public class IsometricObjectRendering : MonoBehaviour { //our mini version of sorting with the conversion into isometric for the z-index to not show up.
	
	void Update() { //Update is called regularly to ensure rendering is correct no matter what the camera is zoomed into.
		// Objects closer than 0.1 apart in y get the same order. For example, 0.31 and 0.35 both
		// give -3.
		GetComponent<SpriteRenderer>().sortingOrder = (int)(transform.position.y * -10);
	} //End Update
} //End IsometricObjectRendering class
