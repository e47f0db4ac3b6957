using System.Collections.Generic; //Allows List usage.
using UnityEngine; //Allows UnityEngine objects usage.
using UnityEngine.UI; //Allows UI usage for Text and Image.

/// <summary>
/// Destroys every listed barrier when the player steps on the switch. The sound and message play
/// only the first time.
/// </summary>
public class FloorSwitch : MonoBehaviour {

	public AudioClip triggered; //Allows developer to drag and drop the audio clip they wish to use. AudioClip will be used.
	public List<GameObject> barriers = new List<GameObject>(); //Allows developer to drag and drop the gameobjects they wish to be destroyed. (Objects they wish to be inactive from rendering)

	protected AudioSource source; //AudioSource will be used to add playsoundeffects. Access from GameController component.
	protected GameController gameController; //Access will be used from the GameController component.

	private Text toolText; //The text instruction for the player to be able to interact in game using Text.
	private bool hasBeenTriggered; //Indicates whether the switch has been turned off.

	void Start () {
		toolText = GameObject.Find("ToolTip").GetComponent<Text>(); //Finds UI object called ToolTip and gets its component namely Text, which is used for UI.
		toolText.text = string.Empty; //Sutomatically text in UI is set to empty or null because player does not need instruction.

		gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>(); //Finds the Game Object through the tag of GameController and gets the GameController component to use.
		source = gameController.GetComponent<AudioSource>(); //Find the source component based on the GameController component that was just previously found (Keep in mind gameController has a reference to GameController from the game object itself).
	} //End Start()
	
	void OnTriggerEnter2D(Collider2D col) {
		if(col.gameObject.tag == "Player") { //So long as player triggers the object
			// On later entries the loop calls Destroy on elements that are already gone. With an
			// empty list, no sound or message plays.
			for(int i = 0; i < barriers.Count; i++) { //Loop through barriers in order to destroy barrier
				if(!hasBeenTriggered) { //If the light has not been triggered/used
					source.PlayOneShot(triggered); //Play a SoundEffect to indicate something has happened.
					toolText.text = "You hear something fall away in the distance."; //Update the tool text to tell the player something has been destroyed.
					// This sets only GameController's waitTime. The interval there stays at its
					// own value.
					gameController.setWaitTime(2.5f); //Use the GameController component to setWaitTime, which updates the wait time and interval in GameController to allow the UI to reset back to empty in time.
					hasBeenTriggered = true; //Indicate that the light has been triggered and used.
				} //End if

				Destroy(barriers[i]); //Destroy object with specified index within the barriers List.
			} //End for
		} //End if
	} //End OnTriggerEnter2D

	void OnTriggerExit2D(Collider2D col) {
		if(col.gameObject.tag == "Player") { //As long as the player exits the trigger.
			toolText.text = string.Empty; //Clear the Tool Text.
		} //End if
	} //End OnTriggerExit2D
} //End FloorSwitch()
