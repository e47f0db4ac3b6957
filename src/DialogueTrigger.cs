using System.Collections; //Needed for accessing IEnumerators
using System.Collections.Generic; 
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a line of dialogue when the player enters this trigger, and can remove the trigger
/// afterwards.
/// </summary>
public class DialogueTrigger : MonoBehaviour {

	public Text messageText; //Starts the UI text on the screen
	[TextArea(3, 10)]
	public string messageOutput; //Allows a developer to write dialogue that will show up for the player in the inspector pane.
	public bool destroyOnTrigger; //Allows a developer to choose whether or not a trigger gets destroyed.
	
	// Use this for initialization
	void Start () {
		messageText = GameObject.Find("MessageText").GetComponent<Text>(); //Finds the game object that is named "MessageText" and gets the "Text" component
	}

	/// <summary>
	/// Re-entering before the delayed destroy runs shows the text again and starts another
	/// coroutine.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col) {
		if(col.gameObject.tag == "Player") { //To make sure only the player triggers this part of the script, the player must have the "Player" tag
			messageText.text = messageOutput; //When the player touches the collider, the messageText becomes whatever the developer wrote in the TextArea.
		} //End if

		if(destroyOnTrigger && col.gameObject.tag == "Player") { //Check if the trigger has been allowed to destroy itself and to also make sure only the player triggers this part of the script
			// The 2.5 second delay equals the GameController message wait time, so the trigger
			// goes away around when its text is cleared.
			StartCoroutine(WaitSeconds(2.5f)); //Waits 2.5 seconds before calling the destroy function
		} //End if
	} //End OnTriggerEnter2D()

	IEnumerator WaitSeconds(float waitTime) {
		yield return new WaitForSeconds(waitTime); //Yields between returning the IEnumerator
		Destroy(gameObject); //at the time specificed in waitTime, will destroy itself.
	} //End WaitSeconds()
} //End DialogueTrigger()
