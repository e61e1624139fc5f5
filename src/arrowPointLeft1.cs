/*
 * Starts an endless back-and-forth slide of this object once, when Unity calls Start, with the
 * axis chosen by GameManager.Instance.i_CurrentLevel. The axes are swapped compared with
 * arrowPointLeft.
 */
using UnityEngine;
using System.Linq.Expressions;

public class arrowPointLeft1 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Levels 1, 4, 5, 6 and 7 share one identical call. Any other level value falls to the
        // else branch.
        if (GameManager.Instance.i_CurrentLevel == 1)
        {
            // Moves to local x = -13.4 over 1 second and returns, looping forever at a linear
            // pace, relative to the parent.
            iTween.MoveTo(gameObject, iTween.Hash("x", -13.4f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.i_CurrentLevel == 4)
        {
            iTween.MoveTo(gameObject, iTween.Hash("x", -13.4f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            iTween.MoveTo(gameObject, iTween.Hash("x", -13.4f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.i_CurrentLevel == 6)
        {
            iTween.MoveTo(gameObject, iTween.Hash("x", -13.4f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            iTween.MoveTo(gameObject, iTween.Hash("x", -13.4f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));

        }
        else
        {
            // Other levels slide along local z to -34.9 instead, with the same timing and easing.
            iTween.MoveTo(gameObject, iTween.Hash("z", -34.9f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));

        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
