using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Removes every barrier in its list when the player presses E inside its trigger. Expects a scene
/// object named "ToolTip" with a Text component.
/// </summary>
public class Switches : MonoBehaviour {

    private AudioSource source;
    private bool withinRange = false;   // Checks to see if the player is within the collider.
    private bool hasBeenTriggered = false;   // Checks to see if the player's interacted before.
    private Text toolText;
    public List<GameObject> barriers = new List<GameObject>(); // List of barriers linked to the switch.

    // Use this for initialization
    void Start () {
        toolText = GameObject.Find("ToolTip").GetComponent<Text>();
        toolText.text = string.Empty;
    }

    // Update is called once per frame
    void Update () {

        // Pressing E again reruns the loop; the flag only keeps the tooltip message from
        // repeating, while Destroy is still called on the stored entries.
        if (Input.GetKeyDown(KeyCode.E) && withinRange == true) {
            for (int i = 0; i < barriers.Count; i++) {
                if (!hasBeenTriggered) {
                    toolText.text = "You hear something fall away in the distance.";
                    hasBeenTriggered = true;
                }
                Destroy(barriers[i]);
            }
        }


    }

    /// <summary>
    /// Only objects tagged "Player" change range or tooltip, so other colliders passing through are
    /// ignored.
    /// </summary>
    void OnTriggerEnter2D (Collider2D col) {
        if (col.gameObject.tag == "Player") {
            withinRange = true;
            toolText.text = "Press 'E' to Interact.";
        }

    }

    void OnTriggerExit2D (Collider2D col) {
        if (col.gameObject.tag == "Player") {
            withinRange = false;
            toolText.text = string.Empty;
        }

    }

}
