using System.Collections; //Access IEnumerator for movements, not used in this particular code.
using System.Collections.Generic; //Access Lists
using UnityEngine; //Access Component UnityEngine

/// <summary>
/// Patrols back and forth between bounds measured from its spawn point, and kills the player on
/// contact.
/// </summary>
public class EnemyTest : MonoBehaviour {

	public float XDif; //Allows developer to decideon how much distance or movement the enemy has on the x axis
	public float YDif; //Allows develeoper to decide how much distance or movement the enemy has on the y-axis

	public bool vertical = true; //By default is always true, will dictate how the enemy moves.
	public float enemySpeedY = 1; //Enemy's speed based on y-axis
	public float enemySpeedX = 1; //Enemy's speed based on x-axis
	public float enemyDirectionY = 1; //Allows enemy to decide which way to go on the y-axis
	public float enemyDirectionX = 1; //Allowss the enemy to decide which way to go on the x-axis

	//Used to set up the Enemy's movement based on developer.
	private float upperBound;
	private float lowerBound;
	private float leftBound;
	private float rightBound;
	
	private Vector2 walkingDistance; //Getting the distance the enemy will walk based on y-axis and x-axis.
	private LightScript flashLight; //Access the LightScript from the Player's component of light source.
	private GameController gc; //Allows enemy to access the game controller to update Player lives.

	void Start () {
		gc = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>(); //Searchs Game Object for Game Controller and gets the Component GameController.
		lowerBound = gameObject.transform.localPosition.y; //Sets that the lowr bound is this enemies y position
		// With a negative YDif the upper bound is below the start. Moving up from the start then
		// reverses at once.
		upperBound = (gameObject.transform.localPosition.y + YDif); //Takes the upper bounds and sets the bounds to be above the starting location by the distance

		// Only exactly 1 or -1 set the x bounds. Any other value leaves both bounds at 0.
		if(enemyDirectionX == 1) { //If the enemy starts off to the right
			leftBound = System.Math.Min(gameObject.transform.localPosition.x, gameObject.transform.localPosition.x + XDif); //Then set the left bound to the lower of the starting location and the starting location plus the distance
			rightBound = System.Math.Max(gameObject.transform.localPosition.x, gameObject.transform.localPosition.x + XDif); //Right bound is the higher of the two, so XDif may point either way.
		} else if(enemyDirectionX == -1) { //If the enemy starts on the left
			leftBound = gameObject.transform.localPosition.x; //Then set the left bound to be the starting location plus the distance
			rightBound = (gameObject.transform.localPosition.x + XDif);  //Right bound is where the enemy spawns.
		} //End if
	} //End Start

	void FixedUpdate () {
		if(vertical) { //If the enemy is set to vertical, true
			// Zeroing one axis speed is permanent. If vertical is toggled later, that axis stays
			// at 0 unless it is set again.
			enemySpeedX = 0; //No movement on x-axis
		} else if(!vertical) { //Otherwise, if the enemy is set to horizontal and vertical is false
			enemySpeedY = 0; //No movement on y-axis
		} //End if

		// The step is speed times direction times deltaTime. For example, speed 2 at 0.02s moves
		// 0.04 per step.
		walkingDistance.y = ((enemySpeedY * enemyDirectionY) * Time.deltaTime); //Getting both of the individual distances the enemy is going to move, y and x axis's
		walkingDistance.x = ((enemySpeedX * enemyDirectionX) * Time.deltaTime);

		EnemyMovement(); //Calling the enemy movement function to determin if the example moves.
	} //End FixedUpdate

	void EnemyMovement() {
		//This portion is for the x-axis; checks to see what direction the enemy is facing and if it is moving vertically or horizontally
		if(enemyDirectionX == 1 && gameObject.transform.localPosition.x > rightBound && !vertical) { //If the enemy is moving right and hits the right boundary and is not moving in the y-axis
			enemyDirectionX = -1; //Set the enemy to move to the left.
		} else if(enemyDirectionX == -1 && gameObject.transform.localPosition.x <= leftBound && !vertical) { //If the enemy is moving left and hits left boundary and is not moving in the y-axis
			enemyDirectionX = 1; //Set the enemy to move right.
		} //End if

		//This portion is for the y-axis; cecks to see what direction the enemy is facing and if it is moving vertically or horizontally
		if(enemyDirectionY == 1 && gameObject.transform.localPosition.y >= upperBound && vertical) { //If the enemy is moving up and hits the up boundary and is not moving in the x-axis
			enemyDirectionY = -1; //Set the enemy to move down
		} else if(enemyDirectionY == -1 && gameObject.transform.localPosition.y <= lowerBound && vertical) { //If the enemy is moving down and hits the down boundary and is not moving in the x-axis
			enemyDirectionY = 1; //Set the enemy to move up
		} //End if

		// Translate moves in local space, so a rotated enemy walks along its own axes.
		transform.Translate(walkingDistance.x, walkingDistance.y, 0); //Gives the movement to the enemy starting from his original spot.
	} //End EnemyMovement
	
	//Kills the player by colliding with them
	void OnCollisionEnter2D(Collision2D col) {
		if(col.gameObject.tag == "Player") { //If the object that was collided with is the player
			gc.killPlayer(); //Instead of destroying the player, we will use game controller to kill the player.
		} //End if
	} //End OnCollisionEnter2D

	/// <summary>
	/// Nothing shown calls this method. It only flips the flag.
	/// </summary>
	void ChangeAxis() { //A function that allows an enemy to change between vertical or horizontal enemies.
		if(vertical) { //If enemy is set to vertical then
			vertical = false; //Make vertical false
		} else { //Otherwise, if the enemy is set to horizontal
			vertical = true; //Make the vertical true
		} //End if
	} //End ChangeAxis

} //End EnemyTest
