/*
 * Sets the shared instruction page back to the first page, then loads the instruction scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InstructionButton : MonoBehaviour {

    public void GoToInstruction() {
        InstructionManager.setPage(0);
        SceneManager.LoadScene("InstructionScreen");
    }

}
