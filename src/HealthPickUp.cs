using System.Collections; //Allows for IEnumerator to be accessed.
using System.Collections.Generic; //Allows for List to be accessed.
using UnityEngine; //Allows access to UnityEngine components, namely Time, GameObject etc.

/// <summary>
/// Adds one life on touch. This class declares its own OnTriggerEnter2D, which hides the one in the
/// base class.
/// </summary>
public class HealthPickUp : PickUp { //Extension of PickUp to allow for the health pick up effect to be implemented based off of the PickUp virtual function.

	//Pick up sounds
	public AudioClip pickedUp; //This will be a pick up clip heard when something is picked up.

	private AudioSource source; //It needs a source to check where the noise comes from.
	private GameController gameController; //GameController allows access for the message text to be read in runtime.

	void Start() {
		gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>(); //Gets the game controller and all of its available objects for other scripts.
		source = gameController.GetComponent<AudioSource>(); //Gets the audio source of the GameController.
	} //End Start

	void OnTriggerEnter2D(Collider2D col) { //Since music is in another game object, this pick up will destroy itself when the player comes in contact with it.
		if(col.gameObject.tag == "Player") { //Check to see if the player has triggered the collectable, if true then
			Effects(); //Call the Effects function.
			// The sound plays from the GameController's AudioSource, so destroying this object
			// does not cut it off.
			Destroy(gameObject); //Destroy the pick up from screen and within the game.
		} //End if
	} //End OnTriggerEnter2D

	public override void Effects() { //Noting this is an overrided function, we've changed the way it works just for this class to get our desired effect.
		gameController.addLives(1); //We need to add lives to the player within the game controller for it to be updated on screen as well.
		source.PlayOneShot(pickedUp); //Play the picked up sound.
	} //End Effects
} //End HealthPickUp
