using System.Collections; //Access IEnumerator for movements, not used in this particular code.
using System.Collections.Generic; //Access Lists
using UnityEngine; //Access Component UnityEngine

/// <summary>
/// Patrols like EnemyTest at a fixed speed of 2, but freezes in place while the player's light is
/// on.
/// </summary>
public class KnightEnemy : Enemy { //Extension of Enemy base class that has the same features but implements ways of stopping if player has the light.

	public float XDif; //Allows developer to decideon how much distance or movement the enemy has on the x axis
	public float YDif; //Allows develeoper to decide how much distance or movement the enemy has on the y-axis

	public bool vertical = true; //By default is always true, will dictate how the enemy moves.

	//Setting up the bounds to indicate where the enemy moves within.
	private float upperBound;
	private float lowerBound;
	private float leftBound;
	private float rightBound;

	private Vector2 walkingDistance; //Getting the distance the enemy will walk based on y-axis and x-axis.

	private float enemySpeedY; //Enemy's speed based on y-axis
	private float enemySpeedX; //Enemy's speed based on x-axis
	private float enemyDirectionY = 1; //Allows enemy to decide which way to go on the y-axis
	private float enemyDirectionX = 1; //Allowss the enemy to decide which way to go on the x-axis
	private GameController gc; //Allows enemy to access the game controller to update Player lives.

	void Start () {
		flashLight = GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<LightScript>(); //Get the light based on the Player and the component's LightScript within the player.
		isLightOn = flashLight.GetLightOn(); //Update isLightOn boolean based on getter function from LightScript.
		gc = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>(); //Gets the game controller script to work with.
		lowerBound = gameObject.transform.localPosition.y; //Sets that the lowr bound is this enemies y position
		upperBound = (gameObject.transform.localPosition.y + YDif); //Takes the upper bounds and sets the bounds to be above the starting location by the distance
		leftBound = System.Math.Min(gameObject.transform.localPosition.x, gameObject.transform.localPosition.x + XDif); //Then set the left bound to the lower of the starting location and the starting location plus the distance
		rightBound = System.Math.Max(gameObject.transform.localPosition.x, gameObject.transform.localPosition.x + XDif); //Right bound is the higher of the two, so XDif may point either way.
	} //End Start()
	
	void FixedUpdate () {
		isLightOn = flashLight.GetLightOn(); //Update isLightOn boolean based on getter function from LightScript.

		if(vertical) { //If the enemy is set to vertical, true
			// The speed is reset every physics step, so toggling vertical switches axes cleanly.
			enemySpeedY = 2; //Vertial speed is set to 2 by default.
			enemySpeedX = 0; //No movement on x-axis
		} else if(!vertical) { //Otherwise, if the enemy is set to horizontal and vertical is false
			enemySpeedY = 0; //No movement on y-axis
			enemySpeedX = 2; //Horizontal speed is set to 2 by default.
		} //End if

		walkingDistance.y = ((enemySpeedY * enemyDirectionY) * Time.deltaTime);  //Getting both of the individual distances the enemy is going to move, y and x axis's
		walkingDistance.x = ((enemySpeedX * enemyDirectionX) * Time.deltaTime); //^^^

		EnemyMovement(); //Calling the enemy movement function to determin if the example moves.
	} //End FixedUpdate()

	void EnemyMovement() {
		//This portion is for the x-axis; checks to see what direction the enemy is facing and if it is moving vertically or horizontally
		if(enemyDirectionX == 1) { //If the enemy is moving right 
			// With XDif negative the enemy starts at the right bound, so this test is true at once
			// and sends it toward leftBound.
			if(gameObject.transform.localPosition.x >= rightBound) { //and hits the right boundary
				enemyDirectionX = -1; //Set the enemy to move to the left.
			} //End if
		} else if(enemyDirectionX == -1) { //If the enemy is moving left
			if(gameObject.transform.localPosition.x <= leftBound) { //and hits the left boundary
				enemyDirectionX = 1; //Set the enemy to move right.
			} //End if
		} //End if

		//This portion is for the y-axis; cecks to see what direction the enemy is facing and if it is moving vertically or horizontally
		if(enemyDirectionY == 1) { //If the enemy is moving up
			if(gameObject.transform.localPosition.y >= upperBound) { //and the enemy hits the upper boundary 
				enemyDirectionY = -1; //Set the enemy to move down
			} //End if
		} else if(enemyDirectionY == -1) { //If the enemy is moving down
			if(gameObject.transform.localPosition.y <= lowerBound) { //and the enemy hits the down boundary
				enemyDirectionY = 1; //Set the enemy to move up
			} //End if
		} //End if

		if(!isLightOn) { //If the light is not on then
			transform.Translate(walkingDistance.x, walkingDistance.y, 0); //Moves the enemy up or down and right or left automatically.
		} else { //Else, if the light is on
			// Translating by zero does nothing. It is the absence of the other Translate here that
			// stops this call's movement.
			transform.Translate(0, 0, 0); //Stop the enemy from moving at all.
		} //End if
	} //End EnemyMovement

	//Kills the player by colliding with them
	void OnCollisionEnter2D(Collision2D col) {
		if(col.gameObject.tag == "Player") { //If the object that was collided with is the player
			gc.killPlayer(); //Calls the game controller and updates player's lives.
		} //End if
	} //End OnCollsionEnter2D
	
	void ChangeAxis() { //A function that allows an enemy to change between vertical or horizontal enemies.
		if(vertical) { //If enemy is set to vertical then
			vertical = false; //Make vertical false
		} else { //Otherwise, if the enemy is set to horizontal
			vertical = true; //Make the vertical true
		} //End if
	} //End ChangeAxis()
} //End KnightEnemy
