// Stand-in for the 2D Toolkit sprite: holds the sorting order that MainMenu sets.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public int SortingOrder;
}
