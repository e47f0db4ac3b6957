using System.Collections; //Access IEnumerator for movements, not used in this particular code.
using System.Collections.Generic; //Access Lists
using UnityEngine; //Access Components UnityEngine

/// <summary>
/// Moves toward the player only while the light is on and stands still in the dark. This is the
/// reverse of GhostEnemy.
/// </summary>
public class ZombieEnemy : Enemy { //Extension of Enemy base case that allows the enemy to find the player and kill them based on how close the enemy gets.

	public float enemySpeed = 3f; //Value to be modified by the developer for them to decide how fast the enemy will move at.

	//Player Necessities
	private GameController gameController; //This will be the game controller in order to take points from the player on actual collision.
	private GameObject player; //This will actually get the player and hopefully won't need the PlayerController class or any of its componenets.

	//Enemy movement which needs a referece from the beginning and the player's location during the update.
	private Vector2 playerPosition; //This is for transform.position to get the player's position and has a reference for enemies to use.
	private Vector2 enemyPosition; //This is for transform.position to get the player's position and has a reference for enemies to use.

	private Animator anim; //This gets the animator component to be manipulated.
	private bool inRange; //Checks if Player is within player's collider area.
	
	//Constant updates of the player.
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player"); //Will find the Player by tag.
		// Like GhostEnemy, this finds the controller by name rather than by tag.
		gameController = GameObject.Find("GameController").GetComponent<GameController>(); //Will find the game controller, which will deduct player's lives in this case.
		flashLight = player.GetComponentInChildren<LightScript>(); //Will get the component for the light to see if ot isn't shining on the enemy.
		isLightOn = flashLight.GetLightOn(); //Updates isLightOn based on getter function from LightScript
		anim = gameObject.GetComponent<Animator>(); //Get's the animator component to work with
	} //End Start()
	
	//Has its own update for specific enemies to move towards the player.
	void Update () { //Update is called approximately every frame.
		isLightOn = flashLight.GetLightOn(); //Updates isLightOn based on getter function from LightScript
		
		//Chasing after the player
		playerPosition = new Vector2(player.transform.position.x, player.transform.position.y); //Assigns the vector2 to gat the x and y coordiates of the player using transform.position
		enemyPosition = new Vector2(transform.position.x, transform.position.y); //Assigns the vector2 to gat the x and y coordiates of the enemy using transform.position

		if(isLightOn) { //If the light is on then,
			gameObject.transform.position = Vector2.MoveTowards(enemyPosition, playerPosition, enemySpeed * Time.deltaTime); //We'll move towards the player.
			anim.SetBool("Running", true); //Update the animation state.
		} else { //Otherwise, if the light is off
			// A maxDistance of 0 returns the current position, so the zombie stays where it is.
			gameObject.transform.position = Vector2.MoveTowards(gameObject.transform.position, player.transform.position, 0 * Time.deltaTime); //Stop moving based on the moving curve (MovementCurve)
			anim.SetBool("Running", false); //Set the animation state to be idle.
		} //End if
	} //End Update()

	//Menat to be used with physics, will be checked for regularly to see if player is in range or died.
	void FixedUpdate() { //Allows for movements based on computers frames per second.
		// inRange is cleared on the kill, so a contact takes one life even if more physics steps
		// run before the scene reloads.
		if(inRange) { //Checks to see if the player is in range.
			inRange = false; //One contact, one life.
			gameController.killPlayer(); //Kills the player and takes a life of the player.
		} //End if
	} //End FixedUpdate()
	
	//Checks if player is in range
	void OnCollisionEnter2D(Collision2D col) {
		if(col.gameObject.tag == "Player") { //If the object that is being collided withs tag is listed as player
			inRange = true; //Check to see if the player is in range.
		} //End if
	} //End OnCollisionEnter2D()
	
	//Checks if player is no longer in range.
	void OnCollisionExit2D(Collision2D col) {
		
		if(col.gameObject.tag == "Player") { //If the object thr player is no longer colliding with is the player.
			inRange = false; //Set player is in range to false, which is set above in OnCollisionEnter2D
		} //End if
	} //End OnCollisionExit2D()
} //End ZombieEnemy()
