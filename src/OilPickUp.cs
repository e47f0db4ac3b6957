using System.Collections; //Allows for IEnumerator to be accessed.
using System.Collections.Generic; //Allows for List to be accessed.
using UnityEngine; //Allows access to UnityEngine components, namely Time, GameObject etc.

/// <summary>
/// Refills the player's lamp by 50 when touched, up to the cap of 100.
/// </summary>
public class OilPickUp : PickUp { //Extension of PickUp to allow for the oil pick up effect to be implemented based off of the PickUp virtual function.

	//Audio Effects
	public AudioClip pickedUp; //This will be the sound clip the developer will drag and set to be the soud dfor when the player picks up the oil.

	//Sound for obtainment and where to call out for the audio source
	private LightSwitch playerLight; //This will be the player's light switch, so the oil can be picked up.
	private AudioSource source; //It needs a source to check where the noise comes from.
	private GameController gameController; //GameController allows access for the message text to be read in runtime.

	void Start() {
		// This finds the LightSwitch in the player's children. Start fails if there is none.
		playerLight = GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<LightSwitch>(); //Finds the player's light switch, since it's a child component of the player object.
		gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>(); //Gets the game controller and all of its available objects for other scripts.
		source = gameController.GetComponent<AudioSource>(); //Gets the audio source of the GameController.
	} //End Start

	void OnTriggerEnter2D(Collider2D col) { //Since music is in another game object, this pick up will destroy itself when the player comes in contact with it.
		if(col.gameObject.tag == "Player") { //Check to see if the player has triggered the collectable, if true then
			Effects(); //Call the Effects function.
			Destroy(gameObject); //Destroy the pick up from screen and within the game.
		} //End if
	} //End OnTriggerEnter2D

	public override void Effects() { //Noting this is an overrided function, we've changed the way it works just for this class to get our desired effect.
		// For example, 70 plus 50 gives 120, which is capped to 100, so 20 is lost.
		playerLight.setBattery(50); //playerLight has a function to setBattery which adds to their battery power or value in the light meter.
		source.PlayOneShot(pickedUp); //Play the sound indicating the battery has been added.
		Debug.Log("Increased Battery Life"); //Print debug statement in the logs to indicate the sound effect has been triggered and the object has been picked up.
	} //End Effects
} //End OilPickUp
