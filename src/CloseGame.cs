/*
 * Quits the running application when a UI button calls ExitGame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class CloseGame : MonoBehaviour {

    public void ExitGame() {
        Application.Quit();
    }
}
