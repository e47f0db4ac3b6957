using System.Collections; //IEnumerator accessibility
using System.Collections.Generic; //List accessibility
using UnityEngine; //Unity Engine access
using UnityEngine.SceneManagement; //Access SceneManager
using UnityEngine.UI; //Access to the UI objects, such as Text and Images

/// <summary>
/// Holds per-level UI state. Only playerLives is static and so carries across scene loads. The
/// other fields reset whenever the scene reloads.
/// </summary>
public class GameController : MonoBehaviour {

	public static GameController control; //Static reference to a game controller
	/// <summary>
	/// Because this is static, a reload after a death keeps the reduced count. Only setLives puts
	/// it back.
	/// </summary>
	private static int playerLives = 3; //Sets the player's lives to 3 and is static meaning it is kept throughout all scenes.
	public bool canAdvance; //Used to check whether or not the player can advance to the next level.
	public Text messageText; //Makes a Text object accessible to set values too
	public Text lifeText; //Makes a Text object accessible to set values too
	private bool hasArtifact; //Check whether the artifact has been obtained
	private Text toolText; //Used to display what the player should be doing to particpate in the gameplay
	private Image keyRenderer; //Used to check if the key has been recieved or not.
	private Image relicRenderer; //User to check if the artifact has been received or not.
	private float waitTime = 2.5f; //Used to set a wait time before turning the message text into an empty string.
	/// <summary>
	/// Update resets waitTime to interval when it expires. If the two differ, only the first
	/// message uses waitTime.
	/// </summary>
	private float interval = 2.5f; //This goes hand in hand with waitTime; they must always have the same value.

	public void Awake() {
		RenderSettings.ambientLight = Color.black; //Make ambient light colored black.
	} //End Awake()

	public void Start () {
		keyRenderer = GameObject.Find("KeyImage").GetComponent<Image>(); //Find the keyRenderer 

		lifeText = GameObject.Find("LifeText").GetComponent<Text>(); //Find the UI and its text component named LifeText
		lifeText.text = "Lives: " + playerLives; //Update the text component with the new lives total based on the setLives() function

		messageText = GameObject.Find("MessageText").GetComponent<Text>(); //Find the UI and its text component named MessageText
		messageText.text = string.Empty; //Sets the UI to be an empty message by having text string be an empty or null value

		toolText = GameObject.Find("ToolTip").GetComponent<Text>(); //Find the UI and its text component named ToolTip
		toolText.text = string.Empty; //Sets the UI to be an empty message by having text string be an empty or null value

		canAdvance = false; //At the beginning of a level, the player must not be able to advance.

		// Each check compares against one named scene. A level that matches none of them keeps the
		// empty message set above.
		if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level1")) { //Check to see what the current scene is.
			messageText.text = "Marlene: Door's locked. I knew this was a bad idea..."; //Start off the game by updating message text to store the dialogue.
		} //End if

		if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level2")) { //Check to see what the current scene is.
			messageText.text = "Marlene: Maybe there's something cool in the basement."; //Start off the game by updating message text to store the dialogue.
		} //End if

		if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level3")) { //Check to see what the current scene is.
			messageText.text = "Marlene: Why are there barrels and crates outside!"; //Start off the game by updating message text to store the dialogue.
		} //End if

		if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level4")) { //Check to see what the current scene is.
			messageText.text = "Marlene: This looks like the way out. I still need something for the bet though."; //Start off the game by updating message text to store the dialogue.
			// relicRenderer is assigned only in Level4, and Update reads it only in Level4.
			relicRenderer = GameObject.Find("RelicImage").GetComponent<Image>(); //Finds game object RelicImage and then finds its component named Image
		} //End if

		if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level5")) { //Check to see what the current scene is.
			messageText.text = "Marlene: I have to get out. Fast."; //Start off the game by updating message text to store the dialogue.
			canAdvance = true; //The player should be able to advance
			// Level5 starts with canAdvance already true, and the key image is hidden.
			keyRenderer.enabled = false; //Turn off the key renderer
		} //End if
	} //End Start()
	
	/// <summary>
	/// The UI objects are looked up again every frame, so they must exist under these exact names
	/// in every scene that has this controller.
	/// </summary>
	void Update () {
		//Updating objects
		keyRenderer = GameObject.Find("KeyImage").GetComponent<Image>(); //Must update to what is visible in the scene.
		messageText = GameObject.Find("MessageText").GetComponent<Text>(); //Must update the messageText to be what is visible in the scene.
		lifeText.text = "Lives: " + playerLives; //Update the text component with the new lives total based on the setLives() function

		//Checks
		if(canAdvance) { //If the player can advance, then
			// The Color constructor takes 0 to 1 floats. A value of 255 is read as full white, the
			// same as 1.
			keyRenderer.color = new Color(255, 255, 255); //Make the key image white
		} else {
			keyRenderer.color = Color.black; //Make the key image black
		} //End if

		if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level4")) { //Check to see what the current scene is.
			if(hasArtifact) { //If the player has the artifact
				relicRenderer.color = new Color(255, 255, 255); //Make the artifact image white
			} else {
				relicRenderer.color = Color.black; //Make the artifact image black
			} //End if
		} //End if

		// This countdown only runs while a message is showing. A new message set partway through
		// inherits whatever time is left unless setWaitTime is called.
		if(messageText.text != string.Empty) { //Checks to see if the message text is not a null or empty string
			waitTime -= Time.deltaTime; //If there is still a string in messageText, then the wait time will decrement over time.

			if(waitTime <= 0) { //If the time hits 0, then do the following
				messageText.text = string.Empty; //Make messageText have an empty or null string again
				waitTime = interval; //Reset the wait time to the interval
			} //End if
		} //End if
	} //End Update()

	public Text getText() {
		return messageText; //Getter function to return messageText; used in other scripts to print out messages using messageText.
	} //End getText()

	/// <summary>
	/// Respawn reloads the scene. The static life count is therefore the only thing that survives
	/// the death.
	/// </summary>
	public void killPlayer() {
		playerLives--; //Take a life from the player, then call Respawn()
		Respawn();
	} //End killPlayer()

	public static void setLives(int lives) {
		playerLives = lives; //Used to change the playerLives in other scripts.
	} //End setLives()

	public void addLives(int life) {
		playerLives += life; //Used to change the playerLives in other scripts.
	} //End addLives()

	public int getLives() {
		return playerLives; //Used to access the playerLives in other scripts.
	} //End getLives()

	public bool getHasArtifact() {
		return hasArtifact; //Used in other scripts to check if the artifact has been received.
	} //End getHasArtifact()

	public void setHasArtifact(bool hasAcquired) {
		hasArtifact = hasAcquired; //Sets the hasArtifact boolean based on what is picked up.
	} //End setHasArtifact()

	public void setWaitTime(float newTime) {
		waitTime = newTime; //Used to set the waitTime in other scripts.
	} //End setWaitTime()

	/// <summary>
	/// LoadScene finishes at the end of the frame, so the lookups below still find objects in the
	/// current scene, not the new one.
	/// </summary>
	public void NextLevel(string nextLevel) { //Used to find the next level and load the scene
		SceneManager.LoadScene(nextLevel); //User specified level name; levels must have same name as scene file name.

		keyRenderer = GameObject.Find("KeyImage").GetComponent<Image>(); //Finds the game object KeyImage and works with its component named Image
		messageText = GameObject.Find("MessageText").GetComponent<Text>(); //Finds the game object MessageText and works with its component named Text
		messageText.text = string.Empty; //Makes messageText have an empty string.
		canAdvance = false; //Makes it so the player cannot advance to the next level.
	} //End NextLevel()

	public void Respawn() {
		// At 1 life the player still respawns. The title scene comes only when lives reach 0 or
		// less.
		if(playerLives > 0) { //As long as the player still has lives, the scene will be reloaded
			SceneManager.LoadScene(SceneManager.GetActiveScene().name); //This allows collectables to be reset when the player dies.;
		} else if(playerLives <= 0) { //If the player has run out of lives, to go back to the title scene
			RestartGame(); //Will go back to the title scene.
		} //End if
	} //End Respawn()

	public void RestartGame() {
		Time.timeScale = 1; //Starts time again after the pause menu.
		SceneManager.LoadScene("TitleScene"); //Used to go back to the beginning of the game.
	} //End RestartGame()
} //End GameController()
