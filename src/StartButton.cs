/*
 * Sets the static lives count to 3, then loads the scene named by the button's argument.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;

public class StartButton : MonoBehaviour {
    private GameController gc;

    public void StartGame(string sceneToLoad) {
        GameController.setLives(3);
        SceneManager.LoadScene(sceneToLoad);
    }
}
