/*
 * Lets the player pick up an artifact by pressing E while inside this object's trigger. Entering
 * and leaving the trigger sets withinRange, and Update acts on the key press. The first press
 * marks the artifact as held on the scene's GameController and shows a pickup line; later presses
 * show a randomly chosen remark. All messages go to the MessageText element, which Start clears.
 * The tagged GameController must already exist when Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class InteractableObject : MonoBehaviour {

    private int messageInt;
    private bool withinRange = false;
    /// <summary>
    /// Kept per instance, so each interactable object in a scene hands over the artifact once, on
    /// its own.
    /// </summary>
    private bool hasBeenTriggered = false;
    private GameController gc;
    private Text messageText;

    // Use this for initialization
    void Start () {
        gc = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();
        messageText = GameObject.Find("MessageText").GetComponent<Text>();
        messageText.text = string.Empty;
    }

    // Update is called once per frame
    void Update () {

        if (Input.GetKeyDown(KeyCode.E) && withinRange == true) {
            // The else branch is checked only when this one is skipped, so the press that picks up
            // the artifact never also shows a random remark.
            if (!hasBeenTriggered) {
                messageText.text = "Marlene: Well, it's something at least...";
                gc.setHasArtifact(true);
                Debug.Log("The player has the artifact.");
                hasBeenTriggered = true;
            }else if (hasBeenTriggered == true) {
                // Random.Range with int arguments leaves out the upper bound, so this gives a
                // number from 0 to 5, one for each case below.
                messageInt = Random.Range(0, 6);

                switch (messageInt) {

                    case 0:
                        messageText.text = "Marlene: I already got what I need.";
                        gc.setWaitTime(2.5f);
                        Debug.Log("Message: " + messageInt);
                        break;

                    case 1:
                        messageText.text = "Marlene: Or maybe this one instead.";
                        gc.setWaitTime(2.5f);
                        Debug.Log("Message: " + messageInt);
                        break;

                    case 2:
                        messageText.text = "Marlene: This looks like a better read.";
                        gc.setWaitTime(2.5f);
                        Debug.Log("Message: " + messageInt);
                        break;

                    case 3:
                        messageText.text = "Marlene: Or maybe just a picture book?";
                        gc.setWaitTime(2.5f);
                        Debug.Log(messageInt);
                        break;

                    case 4:
                        messageText.text = "Marlene: Ooh, this one is nice.";
                        gc.setWaitTime(2.5f);
                        Debug.Log("Message: " + messageInt);
                        break;

                    case 5:
                        messageText.text = "Marlene: Too many books to choose from.";
                        gc.setWaitTime(2.5f);
                        Debug.Log("Message: " + messageInt);
                        break;

                    default:
                        messageText.text = "Marlene: I already got what I need.";
                        gc.setWaitTime(2.5f);
                        Debug.Log("Message: " + messageInt);
                        break;
                }
            }
    
        }
    }

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "Player") {
            withinRange = true;
            // This hint only shows until the artifact is taken; entering the trigger again later
            // only sets withinRange back to true.
            if (!hasBeenTriggered) {
                messageText.text = "Marlene: There could be something in here.";
                gc.setWaitTime(2.5f);
            }
        }

    }

    void OnTriggerExit2D(Collider2D col) {
        if (col.gameObject.tag == "Player") {
            withinRange = false;
        }

    }
}
