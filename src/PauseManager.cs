/*
 * Escape switches between the in-game UI canvas and the pause menu, and switches time between
 * running and frozen. Start hides the menu and sets timeScale to 1, so each scene starts unpaused.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseManager : MonoBehaviour {

    Canvas canvas;
    Canvas pauseMenu;
    Button[] menuButtons = new Button[3];

    // Use this for initialization
    void Start () {

        canvas = GameObject.Find("UI").GetComponentInChildren<Canvas>();
        pauseMenu = GameObject.Find("PauseMenu").GetComponent<Canvas>();

        menuButtons[0] = GameObject.Find("RestartButton").GetComponent<Button>();
        menuButtons[1] = GameObject.Find("MenuButton").GetComponent<Button>();
        menuButtons[2] = GameObject.Find("QuitButton").GetComponent<Button>();

        pauseMenu.enabled = false;
        Time.timeScale = 1;

    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape)) {
            canvas.enabled = !canvas.enabled;
            // The pause menu and its three buttons take the opposite of the canvas's new state.
            // For example, during play the canvas turns off, the menu and buttons turn on, and
            // Pause changes timeScale from 1 to 0.
            pauseMenu.enabled = !canvas.enabled;
            menuButtons[0].enabled = !canvas.enabled;
            menuButtons[1].enabled = !canvas.enabled;
            menuButtons[2].enabled = !canvas.enabled;
            Pause();
        }
    }

    public void Pause() {
        if (Time.timeScale == 0) {
            Time.timeScale = 1;
        } else {
            Time.timeScale = 0;
        }
    }

    public void Quit() {
        Application.Quit();
    }
}
