/*
 * Replaces the current scene with the scene named CreditsScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CreditsButton : MonoBehaviour {

    public void GoToCredits() {
        SceneManager.LoadScene("CreditsScene");
    }

}
