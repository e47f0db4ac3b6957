/*
 * Door trigger that sends the player to the level named in nextLevel through the GameController,
 * or writes a message to the controller's text when the way is blocked. In Level4 the artifact is
 * needed as well.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevelScript : MonoBehaviour {
    public string nextLevel;
    private GameController gc;
    
    // Use this for initialization
    void Start () {
        gc = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();
		
	}

    // Update is called once per frame
    void Update () {
        // The controller is looked up again every frame, so the trigger always uses whichever
        // tagged GameController object is present now.
        gc = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();

	}

    private void OnTriggerEnter2D(Collider2D col) {
        if (SceneManager.GetActiveScene() != SceneManager.GetSceneByName("Level4")) {
            if (col.gameObject.tag == "Player" && gc.canAdvance) {
                gc.NextLevel(nextLevel);
            } else if (col.gameObject.tag == "Player" && !gc.canAdvance) {
                gc.messageText.text = "Marlene: Gah, the door's locked.";
            }
        } else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level4")) {
            // In Level4, if canAdvance is false and the artifact is also missing, none of these
            // branches match and no message is shown.
            if (col.gameObject.tag == "Player" && gc.canAdvance && gc.getHasArtifact()) {
                gc.NextLevel(nextLevel);
            } else if (col.gameObject.tag == "Player" && !gc.canAdvance && gc.getHasArtifact()) {
                gc.messageText.text = "Marlene: I still need the key.";
            } else if (col.gameObject.tag == "Player" && gc.canAdvance && !gc.getHasArtifact()) {
                gc.messageText.text = "Marlene: No, I still need to bring something back...";
            }
        }

    }
}
