using UnityEngine;

/// <summary>
/// A block that is frozen until the player touches it, and freezes again when contact ends.
/// </summary>
public class PushObject : MonoBehaviour {

	private Rigidbody2D thisObject; //The RigidBody2D allows for collision in the game and any of its physics attributes.
	private GameObject player; //This will get the player in the game to check if this object can be pushed.

	public AudioClip pushing; //This is a sound clip the developer will able to drag and drop into the game controller to seelect as a sound.
	protected AudioSource source; //This works with the GameController Game Object's ability to play out noises through audio source.
	protected GameController gameController; //Allows access to the the GameController object within the game.

	void Start() {
		thisObject = gameObject.GetComponent<Rigidbody2D>(); //This can't work without getting the components for the component
		thisObject.isKinematic = true; //This will not cause the object to move.
		// This finds the player by name. A renamed player object can never push.
		player = GameObject.Find("PlayerNatalie"); //This will search for the player by its name because if we use tags it will not work for this specific case.
		gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>(); //The game controller allows for access to audio
		source = gameController.GetComponent<AudioSource>(); //The game controller allows accessing the audio component.
	} //End Start
	
	void OnCollisionEnter2D(Collision2D col) { //OnCollisionEnter will always require a 2D input to allow for whether or not collisions can be performed.
		if(col.gameObject == player) { //If the player comes in contact with the game object to which the script is attached, then...
			// The block becomes dynamic only while the player touches it, so pushes from other
			// objects do not move it.
			thisObject.isKinematic = false; //Let us set the whatever game object with this script to be isKinetic in order to allow for true collision with the player.
			source.PlayOneShot(pushing); //Play the sound effect that allows inform the player that they are able to push the game object in this case.
			Debug.Log("Pushing..."); //This will allow the developer to understand they indeed pushed the object, and the sound worked on the script.
		} //End if
	} //End OnCollisionEnter2D

	/// <summary>
	/// Only the player's contact ending freezes the block, so the player can push it past other
	/// objects.
	/// </summary>
	void OnCollisionExit2D(Collision2D col) { //This is necessary in order for the game object in which the script is attached to not continue to move if colliding with it.
		if(col.gameObject == player) { //If the player is no longer in contact with the game object, then...
			thisObject.isKinematic = true; //This ends the function of the rigidbody and will not allow for the game object to be moving.
		} //End if
	} //End OnCollisionExit2D

} //End PushObject()
