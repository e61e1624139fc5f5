/*
 * Each frame, while GameManager's timer flag is on, turns the scene object named "Arrow" to face
 * the marker object named after the current level, "Level1" through "Level8". Both objects are
 * looked up by name every frame.
 */
using UnityEngine;

public class ArrowHandler : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameManager.Instance.b_IsTimeEnable) {
			// A level outside 1–8 matches no case, so the arrow keeps the facing it last had.
			switch (GameManager.Instance.i_CurrentLevel) {
			case 1:
				GameObject.Find ("Arrow").transform.LookAt (GameObject.Find ("Level1").transform);
				break;

			case 2:
				GameObject.Find ("Arrow").transform.LookAt (GameObject.Find ("Level2").transform);
				break;

			case 3:
				GameObject.Find ("Arrow").transform.LookAt (GameObject.Find ("Level3").transform);
				break;

			case 4:
				GameObject.Find ("Arrow").transform.LookAt (GameObject.Find ("Level4").transform);
				break;

			case 5:
				GameObject.Find ("Arrow").transform.LookAt (GameObject.Find ("Level5").transform);
				break;

			case 6:
				GameObject.Find ("Arrow").transform.LookAt (GameObject.Find ("Level6").transform);
				break;

			case 7:
				GameObject.Find ("Arrow").transform.LookAt (GameObject.Find ("Level7").transform);
				break;

			case 8:
				GameObject.Find ("Arrow").transform.LookAt (GameObject.Find ("Level8").transform);
				break;
			}
		}
	}
}
