/*
 * Catches clicks on this object's collider but takes no action.
 */
using UnityEngine;

public class fbcheck : MonoBehaviour {
	
	void OnMouseDown () {
	}
}
