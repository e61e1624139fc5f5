using UnityEngine;
using System.Linq.Expressions;

public class arrowPointLeft12 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // This ignores the level and always swings to local z -38.75 and back.
        iTween.MoveTo(gameObject, iTween.Hash("z", -38.75f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
