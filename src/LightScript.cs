using System.Collections; //IEnumerator accessibility
using System.Collections.Generic; //List accessibility
using UnityEngine; //Unity Engine access
using UnityEngine.UI; //Access slider element

/// <summary>
/// Candle-style light that the player toggles with E while inside its trigger. Enemies read its
/// state through GetLightOn.
/// </summary>
public class LightScript : MonoBehaviour { //Base class that handles all light objects

	public AudioClip lightOn; //The chosen light on audio

	//needed for the SoundEffects
	protected AudioSource source; //audiosource is to be provided from the Game Controller
	protected GameController gameController; //also needed for referencing the sound effect provided from the Game Controller

	protected bool isLightOn; //used to turn light on or off
	protected CircleCollider2D lightCollider; //allows for the light to illuminate in small intervals
	protected Light lightSource; //the lighgt component that the source will use

	/// <summary>
	/// This tracks a single flag, so leaving one overlapping light's trigger clears it even while
	/// the player is inside another.
	/// </summary>
	private bool withinRange; //checks to see if the the player is within the raidus of the light source
	private Text toolText; //account for this to allow the ui to blink that there is an interaction that can take place.

	//collider
	LayerMask Default; //the default setting for the collider to be stored in a layer

	// Use this for initialization
	void Start () {

		// This searches children, while LightSwitch uses the object's own Light.
		lightSource = gameObject.GetComponentInChildren<Light>(); //getting the light source component from the light object
		lightCollider = gameObject.GetComponent<CircleCollider2D>(); //getting the collider component from the light object

		//getting the source for sound effects from the Game Controller
		gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>(); //itll find the Game Controller Component since it has the Game Controller tag
		source = gameController.GetComponent<AudioSource>(); //then get the sound effect from the component

		toolText = GameObject.Find("ToolTip").GetComponent<Text>(); //Finds UI object called ToolTip and gets its component namely Text, which is used for UI.
		toolText.text = string.Empty; //Sutomatically text in UI is set to empty or null because player does not need instruction.
		isLightOn = false; //always turn light off on start
	} //End Start

	void Update() {
		if(Input.GetKeyDown(KeyCode.E) && withinRange) { //player has to be close to light source before turning it on or off
			if(!isLightOn) { //if light is off
				LightOn(true); //turn light on
				Debug.Log("Candle is being turned on."); //indicate projection to be used for testing
			} else { //if light is on
				LightOn(false); //turn light off
				Debug.Log("Candle is being turned off."); //indicate projection to be used for testing
			} //End if
		} //End if
	} //End Update

	//the getter function gets "is light on?", this makes it possible for enemies to update constantly without it being void.
	public bool GetLightOn() { //a way to get the state of the light on the player
		return isLightOn;
	} //End GetLightOn

	//changing the intensity when the light is on
	void LightOn(bool isOn) { //control what the light is on or off
		if(isOn) { //is it on?
			lightSource.intensity = 3.5f; //yes, its on and produce 100% light
			source.PlayOneShot(lightOn); //sound to be played on effect
			isLightOn = true; //turn light on
		} //End if
		if(!isOn) { //is it not on?
			// Turning off plays no sound.
			lightSource.intensity = 0f; //yes, its off and produce 0% lighet
			isLightOn = false; //turn light off
		} //End if
	} //End LightOn

	//Player walks into fire or light object, they can then interact with it.
	void OnTriggerEnter2D(Collider2D col) {
		if(col.gameObject.tag == "Player") { //only those with the Player tag can interact with the light
			withinRange = true; //light works
			toolText.text = "Press 'E' to Interact."; //Update the tool text to tell the player how to interact.
		} //End if
	} //End OnTriggerEnter2D

	//the player moves away and can no longer interact with the light?
	void OnTriggerExit2D(Collider2D col) {
		if(col.gameObject.tag == "Player") { //only those with the Player tag can interact with the light
			withinRange = false; //player cannot interact with the light 
			toolText.text = string.Empty; //Clear the Tool Text.
		} //End if
	} //End OnTriggerExit2D
} //End LightScript
