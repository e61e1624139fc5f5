/*
 * Opens the game-over dialog when a collider tagged "box" leaves this trigger volume.
 */
using UnityEngine;
public class gameoverTrigger : MonoBehaviour
{
		
	void OnTriggerEnter(Collider hit)
	{
	}
	void OnTriggerExit(Collider hit){
		if (hit.tag == "box") {
			Debug.Log("555");
			// Finds the GamePlay object on every exit, so it must exist with a GameController.
			GameObject.Find("GamePlay").GetComponent<GameController>().ShowGameOverDialog();
		}
	}
}
