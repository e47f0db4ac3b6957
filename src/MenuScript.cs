using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Button target that returns to the title scene.
/// </summary>
public class MenuScript : MonoBehaviour {

    public void MenuButton() {
        Time.timeScale = 1; // Starts time again after the pause menu.
        SceneManager.LoadScene("TitleScene");
    }
}
