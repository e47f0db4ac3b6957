using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour {
    /// <summary>
    /// Single persistent instance kept across scene loads; later copies destroy themselves in
    /// Awake.
    /// </summary>
    public static MenuController MC;
    private AudioSource menuAudio;

    private void Awake() {
        if (MC != null && MC != this) {
            Destroy(this.gameObject);
            return;
        }
        MC = this;
        menuAudio = GameObject.Find("MenuController").GetComponent<AudioSource>();
        // Menu music plays in build indices 0 to 2 and is switched off at index 3 and above. This
        // check runs in the first instance's Awake, and again after each scene load.
        if (SceneManager.GetActiveScene().buildIndex >= 3) {
            menuAudio.enabled = false;
            Debug.Log("On scene: " + SceneManager.GetActiveScene().buildIndex + ". Audio should be .");
        }else if(SceneManager.GetActiveScene().buildIndex < 3) {
            menuAudio.enabled = true;
            Debug.Log("On scene: " + SceneManager.GetActiveScene().buildIndex + ". Audio should be on.");
        }
        SceneManager.sceneLoaded += (scene, mode) => menuAudio.enabled = scene.buildIndex < 3;
        DontDestroyOnLoad(gameObject);
    }
}
