using UnityEngine;

/// <summary>
/// Reads the axes each frame to set the velocity, the animator parameters and the sprite facing.
/// </summary>
public class PlayerController : MonoBehaviour {

	public float xspeed; //Allows movement in the x-axis
	public float yspeed; //Allows movement in the y-axis
	/// <summary>
	/// These public fields are never written. The animator's lastX and lastY parameters are set
	/// directly instead.
	/// </summary>
	public float lastX; //Needed to change the state machine movement based on last direction
	public float lastY; //Needed to change the state machine movement based on last direction
	public float speed; //Adjust the player's speed
	public Animator anim; //Allows the player to access the animator to change the player's different states

	/// <summary>
	/// facingRight starts false, so the first press to the right flips the sprite. The sprite asset
	/// is therefore expected to face left by default.
	/// </summary>
	private bool facingRight; //Checks to see if the player is facing right, will be used to flip the player image
	private Rigidbody2D player; //Not needed to make public since rigidbody2D is also a component that is needed for the player to have. The player will need access the componet to manipulate its attributes

	void Start () {
		player = gameObject.GetComponent<Rigidbody2D>(); //Will search the object this script is on, in this case the player, to get the RigidBody2D and use it.
	} //End Start()
	
	/// <summary>
	/// Velocity is written directly every frame, which overrides any physics pushes on the player.
	/// </summary>
	void Update () {
		//Moving The Player around in the X, YAxis 
		xspeed = Input.GetAxis("Horizontal"); //Will get the value of xspeed based on the constant change of the speed of the x axis for the user.
		yspeed = Input.GetAxis("Vertical"); //Will get the value of yspeed based on the constant change of the speed of the y axis for the user.

		//Movement
		player.velocity = new Vector2(xspeed * speed, yspeed * speed); //This is IMPORTANT! This allows the player to move in the x-axis or the y-axis of the screen based on speed and xspeed/yspeed.

		//Animation
		anim.SetFloat("XSpeed", xspeed); //Work with the animation curves for the blend tree, allows player to move in the x-axis.
		anim.SetFloat("YSpeed", yspeed); //Works with the animation curves for the blend tree, allows player to move int he y-axis.
		// The else-if condition is always the negation of the first test, so one of the two
		// branches always runs.
		if(player.velocity.x == 0 && player.velocity.y == 0) { //If the player is not moving, then
			anim.SetBool("Running", false); //The player will be idle, which is an animation state.
		} else if(player.velocity.x != 0 || player.velocity.y != 0) { //Else, if the player is moving, then
			anim.SetBool("Running", true); //The player will be walking, which is also an animation state.
		} //End if

		//Flip the Player
		if(Input.GetAxis("Horizontal") < 0 && facingRight == true) { //If the player is moving either left or off screen and the player is facing right, then
			facingRight = false; //this turns the triggers check off so the next trigger can trigger only if the player moves right.
			Flip(); //once the player is facing left, flip the player sprite.
		} else if(Input.GetAxis("Horizontal") > 0 && facingRight == false) { //If the player is moving either right and the player is not facing right, then
			facingRight = true; //this turns the trigger checks off so the next trigger can trigger only if the player moves left.
			Flip(); //once the player is facing right, flip the player sprite.
		} //End if

		//Updating Walking Animation State
		if(Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.UpArrow)) { //Since there are now two different arrow buttons on the keyboard, checks for both.
			anim.SetFloat("lastY", 1); //Sets the last direction y-axis to be positively pointing.
			anim.SetFloat("lastX", 0); //Sets the last direction x-axis to be 0, NEUTRAL.
		} //End if
		if(Input.GetKeyUp(KeyCode.S) || Input.GetKeyUp(KeyCode.DownArrow)) { //Since there are now two different arrow buttons on the keyboard, checks for both.
			anim.SetFloat("lastY", -1); //Sets the last direction y-axis to be negatively pointing.
			anim.SetFloat("lastX", 0); //Sets the last direction x-axis to be 0, NEUTRAL.
		} //End if
		if(Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.LeftArrow)) { //Since there are now two different arrow buttons on the keyboard, checks for both.
			anim.SetFloat("lastY", 0); //Sets the last direction y-axis to be 0, NEUTRAL.
			anim.SetFloat("lastX", -1); //Sets the last direction x-axis to be negatively pointing.
		} //End if
		if(Input.GetKeyUp(KeyCode.D) || Input.GetKeyUp(KeyCode.RightArrow)) { //Since there are now two different arrow buttons on the keyboard, checks for both.
			anim.SetFloat("lastY", 0); //Sets the last direction y-axis to be 0, NEUTRAL.
			anim.SetFloat("lastX", 1); //Sets the last direction x-axis to be positively pointing.
		} //End if
	} //End Update()

	void Flip() { //Function to flip the player sprite.
		Vector3 theScale = transform.localScale; //Must use a Vector3 to change the transfom of the player.
		// Negating x mirrors the sprite. Each call toggles the facing, so calls must alternate
		// with facingRight.
		theScale.x *= -1; //MUST only change the x-axis, flipping the player sprite.
		transform.localScale = theScale; //Changes the transform of the sprite into the Vector3 changes (by-xaxis)
	} //End Flip()
} //End PlayerController
