using System.Collections; //Allows for IEnumerator to be accessed.
using System.Collections.Generic; //Allows for List to be accessed.
using UnityEngine; //Allows access to UnityEngine components, namely Time, GameObject etc.

/// <summary>
/// Base for touch pickups: the player entering the trigger runs Effects and then the pickup is
/// destroyed.
/// </summary>
public abstract class PickUp : MonoBehaviour { //Abstract class that forms efefcts for every sub-class for pick ups

	/// <summary>
	/// This is private and not virtual. Subclasses that declare their own handler hide this one.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col) { //The way to access it is if the player comes in contact with it, based on known colision for 2D touches.
		if(col.gameObject.tag == "Player") { //If the collided object tag name is the player, only the player may access and use the trigger.
			Effects(); //Trigger the effect.
			Destroy(gameObject); //Destroy the World GameObject for PickUps
		} //End if
	} //End OnTriggerEnter2D

	public virtual void Effects() { //Virtual effect to implement certain pick up effects in the subclass extension through polymorphism.
	}
} //End PickUp
