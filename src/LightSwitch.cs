using UnityEngine;
using UnityEngine.UI; //Will need to support the UI in order to change the slider.

/// <summary>
/// The player's lamp. V toggles it, and it drains one unit of fuel per interval while lit.
/// </summary>
public class LightSwitch : LightScript {
	
	public AudioClip lightOff; //Audio clip will be used so it can be modified in the IDE.

	private Slider lightBar; //Bar in which the player will later decrease to deplete their light meter.
	private int lightBattery; //Amount of light the player has based in the light meter, so they can retain their light.
	/// <summary>
	/// This is separate from GameController's wait time despite the same name.
	/// </summary>
	private float waitTime = 0.5f; //Wait time for light to decrease constantly when lit per interval set below. Shared with Game Controller for other parts such as collectables and level switch.
	private float interval = 0.5f; //Interval until the lightBattery depletes again.

	void Start () {
		lightSource = gameObject.GetComponent<Light>(); //Checks to see if the light is on the player.
		lightCollider = gameObject.GetComponent<CircleCollider2D>(); //Gets the player's circle collider.

		lightBar = GameObject.Find("LightBar").GetComponent<Slider>(); //Gets the light bar from the UI; they player's lightBattery depletes overtime.
		gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>(); //Gets the GameController which has sound effects as well as UI components.
		source = gameController.GetComponent<AudioSource>(); //Gets the audio source which will be accessed from the GameController.

		lightBattery = 100; //The value will always be 100 on start of level.
		lightBar.maxValue = 100; //Sets the light bar at its max value (Used to deeplete to zero, in which the player cannot use the flashlight)
		lightBar.value = 100; //Sets the value of the light bar to 100 in the scale of the progress bar.

		isLightOn = false; //The light is off by default. The player never wakes up with the light on.

		source.volume = 0.50f; //Sets the source volume to make the noise from the flashlight less audible.
		// This calls LightSwitch's own LightOn, so it also disables the collider at start.
		LightOn (isLightOn); //Sets the light effect to as false by default.
	} //End Start
	
	void Update () {
		lightBar.value = lightBattery; //This needs to constantly be updated as the lightBattery is depleting. Displays how much light is left.

		if(Input.GetKeyDown(KeyCode.V)) { //If the key is V during real-time is pressed then
			// A press with the light on, or with an empty battery, goes to the else branch, which
			// plays the off sound even when the light is already off.
			if(!isLightOn && lightBattery > 0) { //The light has to be off and the player must have a battery supply greater than 0 for there to be any light to be used.
				LightOn(true); //Calls the light on function. Turns the light on and indicates it to be on.

				source.volume = 1.00f; //Change the volume of the source to be loud or full so the noise from the flashlight can be heard during playout.
				source.PlayOneShot(lightOn); //Plays the sound effect to indicate power has been used or resumed.

				Debug.Log("The light is being turned on."); //Indicates debug log that light is being turned on.
			} else { //Otherwise if the light is on or the player lightBattery is 0 a flashight never turns on.
				LightOn(false); //Does not allow the light to start, turns the flashlight off.
				source.volume = 0.50f; //Change the volume of the sound from the flashlight to be more silent after it has been turned on.
				source.PlayOneShot(lightOff); //Play the sound effect indicating the flashlight has turned off.
				// PlayOneShot uses the volume at the moment of the call, so restoring it right
				// away leaves the off sound at half volume.
				source.volume = 1f; //Set the volume back to full.

				Debug.Log("The light is being turned off."); //Debug log indicating that the light is being turned off.
			} //End if
		} //End if

		// The check is for exactly 0, which only works because the battery drops by 1 at a time.
		if(lightBattery == 0 && isLightOn) { //If the lightBattery is down to zero while the light is on, then
			LightOn(false); //The player's flashlight will not work.
			source.volume = 0.50f; //Changes the volume of the flashlight to be more silent and indicates the light is off.
			source.PlayOneShot(lightOff); //Also indicates with a sound effect the player has finally depleted the lifetime of the flashlight.
			// The volume stays at 0.10 until the next toggle sets it again.
			source.volume = 0.10f; //Transition from the sound effect made from the flashlight to the flashlight being off.

			Debug.Log("Oil has run out."); //Print a debug log statement indicating the flashlight has run out.
		} //End if
	} //End Update

	void FixedUpdate() { //Will be called a constant time frame in order for lightBttery to be decremented.
		if(isLightOn) { //If the player's light is on
			waitTime -= Time.deltaTime; //Have it so the wait time decrements like a countdown.
			if(waitTime <= 0) { //Sepcifically once the wait is over which it should be based on intervals 
				// At 0.5s per unit, a full 100 battery lasts about 50 seconds of light.
				lightBattery--; //The light battery will decrement for the users overall supply.
				waitTime = interval; //The wait time will then be reset [per interval, the same for Game Controller [just so text and the light battery don't get ahead of each other if the value has been updated.]]
			} //End if
		} //End if
	} //End FixedUpdate

	void LightOn(bool isOn) { //If we want to add a different light radius later on, we can test it out here as well as to have the light be stronger.
		// The base class Update is hidden here, so E does nothing on the player's lamp.
		if(isOn == true) { //Checks to see if the player has turned on the flashlight.
			lightSource.intensity = 4.00f; //Sets the light intensity to a higher double to represent it having more power.
			lightCollider.enabled = true; //Tells the compiler the object can collider, includes its tag function allowing it to work correctly with enemies.
			isLightOn = true; //Changes isLightOn to be true.
		} //End if
		if(isOn == false) { //If the player has decided to turn off the flashlight.
			lightSource.intensity = 1.11f;  //Sets the light intensity to a mimimum so that the player almost never has the light on by default.
			// The light collider is enabled only while the lamp is on.
			lightCollider.enabled = false; //Tells the compiler the object can no longer collider, includes its tag function allowing it to work correctly with enemies.
			isLightOn = false; //Changes isLightOn to be false.
		} //End if
	} //End LightOn
	
	//Allows access for other classes to get the battery amount like 100, 50 or 0 depending on the slider's value.
	public int getBattery() {
		return lightBattery; //Returns the lightBattery as an intenger type to update the slider bar to decrement overtime.
	} //End get Battery

	//Allows access for use of the oil pick up to add more time to the player's overall power for the flashlight onto the light meter.
	public void setBattery(int valueAdded) {
		// The battery is capped at 100 but has no lower limit, so a negative value could take it
		// below 0.
		lightBattery += valueAdded; //Adds to the current value of the light meter/battery for the player to gain the oil pick up value.
		if(lightBattery > 100) { //If the the value of the light battery even with a for loop or a for each, if it is greater than just 100.
			lightBattery = 100; //We'll simply make it so that the maximum amount of lightBattery is always 100 [No orange groot mode from endgame is actually allowed.]
		} //End if
	} //End setBattery
} //End light switch
