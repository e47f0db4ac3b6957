using System.Collections; //Access IEnumerator for movements, not used in this particular code.
using System.Collections.Generic; //Access Lists
using UnityEngine; //Access Components UnityEngine

/// <summary>
/// Chases the player while the lamp is off and backs away while it is on. It passes through scenery
/// and other enemies.
/// </summary>
public class GhostEnemy : Enemy { 

	public float enemySpeed = 3f; //Value to be modified by the developer for them to decide how fast the enemy will move at.

	//Player Necessitites
	private GameObject player; //This will be the player, not to be confused with Player class.
	private PlayerController pc; //This is to access the player controller.
	private GameController gc; //This is to access the player controller script to manipulate attributes.

	//Poisition of both the player and the enemy
	private Vector2 playerPosition; //The player's position based off of transform on x and y-axis
	private Vector2 enemyPosition; //The enemy's position based off of transform on x and y-axis

	private bool inRange; //Checks if the player is within the area of the enemy.
	private Animator anim; //This is to get necessary access to the animator.

	//Player is constantly updated.
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player"); //Search the Player by Tag
		// This looks the object up by name, while other scripts use the GameController tag. The
		// object must match both.
		gc = GameObject.Find("GameController").GetComponent<GameController>(); //Game Controller is used to deduct player's lives
		flashLight = player.GetComponentInChildren<LightScript>(); //Access the player's components and finds the Light Source, must be dragged as child object within player.
		isLightOn = flashLight.GetLightOn(); //Check to see if the player's light is on based on getter function on LightScript
		anim = gameObject.GetComponent<Animator>(); //Searches for the animator within the enemy.
	} //End Start()

	/// <summary>
	/// Position is set directly every frame, so any Rigidbody2D on the ghost does not drive its
	/// movement.
	/// </summary>
	void Update() { //Update is run on regular intervals according to the computer.
		isLightOn = flashLight.GetLightOn(); //Check to see if the player's light is on based on getter function on LightScript
		
		//Chasing after the player
		playerPosition = new Vector2(player.transform.position.x, player.transform.position.y); //Get the x and y-axis position of the player from Update()
		enemyPosition = new Vector2(transform.position.x, transform.position.y); //Get the x and y-axis position of the enemy from Update()

		if(!isLightOn) { //If the player's light is off then
			gameObject.transform.position = Vector2.MoveTowards(enemyPosition, playerPosition, enemySpeed * Time.deltaTime); //The enemy will move towards the player
			anim.SetBool("Running", true); //&& updates animation state to running
		} else { //Else, if the player's light is on, then
			// A negative maxDistance makes MoveTowards move away from the target at that speed.
			gameObject.transform.position = Vector2.MoveTowards(gameObject.transform.position, player.transform.position, -enemySpeed * Time.deltaTime); //The enemy will move away from the player
			anim.SetBool("Running", true); //&& updates animation state to running
		} //End if
	} //End Update()

	/// <summary>
	/// inRange is cleared on the kill, so a contact takes one life even if more physics steps run
	/// before the scene reloads.
	/// </summary>
	void FixedUpdate() { //Will be called during a constant time framerate
		if(inRange) { //Checks to see if player has hit the enemy
			inRange = false; //One contact, one life.
			gc.killPlayer(); //Player loses a life
		} //End if
	} //End FixedUpdate()

	void OnCollisionEnter2D(Collision2D col) { //Used to check if the player is within the collision of enemy, and checks if collides with environment tag.
		if(col.gameObject.tag == "Player") { //If the object collided with is player then
			inRange = true; //Set the inRange boolean to true
		} //End if

		// && binds tighter than ||, so every Environment hit is ignored, and every hit with another
		// object tagged Enemies.
		if(col.gameObject.tag == "Environment" || col.gameObject.tag == "Enemies" && gameObject != col.gameObject) { //If the object collided with is within the environment or enemies and not the same objec
			// IgnoreCollision suppresses later contact between this pair only. The contact that
			// triggered this call has already happened.
			Physics2D.IgnoreCollision(col.collider, GetComponent<Collider2D>()); //Having the ghost object go through the environment using a 2D physics object
		} //End if
	} //End OnCollisionEnter2D()

	void OnCollisionExit2D(Collision2D col) { //Used to check to see if the player is no longer in the collision of the enemy.
		if(col.gameObject.tag == "Player") { //If the oject exiting collision is the player then
			inRange = false; //Player is no longer in range and will no longer die.
		} //End if
	} //End OnCollisionExit()
 } //End GhostEnemy()
