using System.Collections; //Allows for IEnumerator to be accessed.
using System.Collections.Generic; //Allows for List to be accessed.
using UnityEngine; //Allows access to UnityEngine components, namely Time, GameObject etc.

/// <summary>
/// Unlike the other pickups, this reacts to a solid collision, not a trigger.
/// </summary>
public class KeyScript : PickUp { //Extension of PickUp to allow for the key pick up effect to be implemented based off of the PickUp virtual function.

	//Pick up sounds
	public AudioClip pickedUp; //This will be a pick up clip heard when something is picked up.

	private AudioSource source; //It needs a source to check where the noise comes from.
	private GameController gameController; //GameController allows access for the message text to be read in runtime.

	void Start() {
		gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>(); //Gets the game controller and all of its available objects for other scripts.
		source = gameController.GetComponent<AudioSource>(); //Gets the audio source of the GameController.
	} //End Start

	/// <summary>
	/// PickUp's OnTriggerEnter2D is still present, so a trigger collider would also apply the
	/// effect.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col) { //Since music is in another game object, this pick up will destroy itself when the player comes in contact with it.
		if(col.gameObject.tag == "Player") { //Check to see if the player has triggered the collectable, if true then
			Effects(); //Call the Effects function.
			Destroy(gameObject); //Destroy the pick up from screen and within the game.
		} //End if
	} //End OnCollisionEnter2D

	public override void Effects() { //Noting this is an overrided function, we've changed the way it works just for this class to get our desired effect.
		source.PlayOneShot(pickedUp); //Play the picked up sound.
		// This writes the field directly. GameController's Update re-finds that Text every frame,
		// and its countdown clears the message later.
		gameController.messageText.text = "Marlene: All right, now I can get out of here."; //Make the message text have a newly outputted message.
		gameController.canAdvance = true; //Allow the player to advance to the next level, changing the appearnance of the key.
	} //End Effects
} //End KeyScript
