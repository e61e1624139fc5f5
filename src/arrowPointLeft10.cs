using UnityEngine;
using System.Linq.Expressions;

public class arrowPointLeft10 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // This ignores the level and always swings to local x -14.45 and back.
        iTween.MoveTo(gameObject, iTween.Hash("x", -14.45f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
