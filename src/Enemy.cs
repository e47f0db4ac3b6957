using System.Collections; //Accesses IEnumerator for movements.
using System.Collections.Generic; //Accesses Lists collection
using UnityEngine; //Accesses Unity Engine Component

/// <summary>
/// Base for light-reactive enemies. Subclasses that declare their own Start or FixedUpdate replace
/// these, because they are not virtual.
/// </summary>
public class Enemy: MonoBehaviour { //Base Class for Enemies.

	protected bool isLightOn; //Checks to see if light is off.
	protected LightScript flashLight; //Checks the player's light script.

	// Use this for initialization
	void Start () {
		flashLight = GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<LightScript>(); //Searches for the Player and gets the component in children, namely LightScript.
		isLightOn = flashLight.GetLightOn(); //Check to see if the light is on based on LightScript.
	} //End Start

	void FixedUpdate() {
		isLightOn = flashLight.GetLightOn(); //Check to see if the light is on based on LightScript.
	} //End FixedUpdate

} //End Enemy
