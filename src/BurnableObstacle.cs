using System.Collections; //Allows IEnumerator usage for Burning()
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Burns away five seconds after the player presses E while touching it.
/// </summary>
public class BurnableObstacle : MonoBehaviour {

	private bool withinRange; //Indicates if the player is within range of the obstacle.
	private bool destroyIt; //A boolean that will indicate whether or not the BurnableObstacle needs to be destroyed.
	
	void Update () {
		// Every press starts another coroutine. Each one sets the same flag, so repeated presses
		// cannot delay the burn.
		if(Input.GetKeyDown(KeyCode.E) && withinRange) { //If the key 'e' is pressed in real-time and player is within range of the obstacle, then
			BurnIt(); //call the BurnIt() function to run.
		} //End if
		// The destroy check runs every frame, so the object disappears in the frame after the
		// coroutine sets the flag.
		DestroyIt(destroyIt); //Constantly update the DestroyIt to see if allowed to destroy the BurnableObstacle or not.
	} //End Update()

	void BurnIt() { //Causes the object to burn and check to see if its ready to 
		Debug.Log("Object Burning..."); //Indicate that the object is currently burning.
		GetComponent<SpriteRenderer>().color = Color.red; //Change the color of the object to red until the coroutine has finished.
		StartCoroutine("Burning"); //Call StartCoroutine() to run the Burning IEnumerator.
		// This logs at once, before the five second wait has finished.
		Debug.Log("Object gone."); //Indicate that the object is gone and will be destroyed.
	} //End BurnIt()

	void DestroyIt(bool destroyIt) { //Function to destroy the object.
		if(destroyIt == true) { //If the object has been burned for the period then, 
			Destroy(gameObject); //Destroy the object.
		} //End if
	} //End DestroyIt()

	void OnCollisionEnter2D(Collision2D col) {
		if(col.gameObject.tag == "Player") { //If the collided object registry has the player's tag, then
			withinRange = true; //Make withinRange true
		} //End if
	} //End OnCollisionEnter2D()

	void OnCollisionExit2D(Collision2D col) {
		if(col.gameObject.tag == "Player") { //If the collided object registry has the player's tag, then
			withinRange = false; //Make withinRange false
		} //End if
	} //End OnCollisionExit2D()

	IEnumerator Burning() { //The Coroutine for Burning
		yield return new WaitForSeconds(5); //Seconds until the boolean is flipped.
		destroyIt = true; //Allow burn effect to complete and destroy the obstacle.
	} //End Burning()
} //End BurnableObstacle
