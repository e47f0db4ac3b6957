/*
 * Runs a paged instruction screen. NextPage and PrevPage move a static page index, which Start
 * resets to zero. Each frame, Update shows or hides the Prev and Next buttons and writes the text
 * for that page. Because the index is static, setPage can change it from another scene, but Start
 * sets it back to zero when this scene loads. MenuButton goes back to the title scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InstructionManager : MonoBehaviour {

    public int numPages;  // The purpose of this variable is a bit of future proofing. 
    /// <summary>
    /// Static so it lasts across scene loads and setPage can reach it; pages 0 to 2 have their own
    /// text, and any other value falls to the default text.
    /// </summary>
    private static int atPage = 0; // Just keep tack of which page you're on... you should only see 3 pages. Don't want to go beyond what's programmed.
    private GameObject prevButton;
    private GameObject nextButton;
    private Text instructionText;

    // Use this for initialization
    void Start() {
        atPage = 0;
        prevButton = GameObject.Find("PrevButton");
        nextButton = GameObject.Find("NextButton");
        instructionText = GameObject.Find("InstructionText").GetComponent<Text>();

    }

    // Update is called once per frame
    void Update() {
        //Page1
        if(atPage == 0) {
            // On the first page, Prev is hidden and can't be clicked, because its image, button
            // and label components are all turned off.
            prevButton.GetComponent<Image>().enabled = false;
            prevButton.GetComponent<Button>().enabled = false;
            prevButton.GetComponentInChildren<Text>().enabled = false;

        }
        if (atPage > 0) {
            prevButton.GetComponent<Image>().enabled = true;
            prevButton.GetComponent<Button>().enabled = true;
            prevButton.GetComponentInChildren<Text>().enabled = true;
            nextButton.GetComponent<Image>().enabled = true;
            nextButton.GetComponent<Button>().enabled = true;
            nextButton.GetComponentInChildren<Text>().enabled = true;
        }

        //Page2
        if(atPage == 2) {
            // This check comes after the atPage > 0 block. On page 2, Next is first turned back on
            // and then off again in the same frame, so it stays hidden.
            nextButton.GetComponent<Image>().enabled = false;
            nextButton.GetComponent<Button>().enabled = false;
            nextButton.GetComponentInChildren<Text>().enabled = false;
        }

        switch(atPage) {

            case 0:
                instructionText.text = "You are Marlene, a young girl who took a bet to go into a haunted mansion and bring back " +
                    " something interesting to show to her friends. The mansion, however, has a dark secret and as it turns out, the stories are true." +
                    " Evil creatures infest the halls and will attempt to make her one of them!";
                break;

            case 1:
                instructionText.text = "Controls: \n* W-Key/Up Arrow Key: Move Up" + "\n* A-Key/Left Arrow Key: Move Left" + "\n* S-Key/Down Arrow Key: Move Down" + 
                    "\n* D-Key/Right Arrow Key: Move Right" + "\n* E-Key: Interact with Objects" + "\n* V-Key: Turn Lantern on and off";
                break;

            case 2:
                instructionText.text = "Every level has a key that needs to be found in order to advance. Find it.\n\n" + "Escape. " +
                    "Survive. And light the way with your trusty lantern.";
                break;

            default:
                instructionText.text = "Sup.";
                break;

        }
    }

    public void NextPage() {
        // No bound is checked here; the index stays within 0 to 2 only because Next is hidden on
        // page 2 and Prev on page 0.
        atPage++;
    }

    public void PrevPage() {
        atPage--;
    }

    public void MenuButton() {
        SceneManager.LoadScene("TitleScene");
    }

    public static void setPage (int page) {
        atPage = page;
    }

}
