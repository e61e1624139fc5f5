/*
 * Starts an endless back-and-forth slide of this object once, when Unity calls Start, with the
 * axis and target chosen by GameManager.Instance.i_CurrentLevel. Later level changes do not
 * re-pick the path.
 */
using UnityEngine;
using System.Linq.Expressions;

public class arrowPointLeft : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

        // Levels 1, 4, 5, 6 and 7 all make the same call. Any other level value, such as 2 or 3,
        // falls to the else branch.
        if (GameManager.Instance.i_CurrentLevel == 1)
        {
            // Ping-pong moves from the starting local position to local z = -1.25 in 1 second,
            // then back, repeating forever.
            iTween.MoveTo(gameObject, iTween.Hash("z", -1.25f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.i_CurrentLevel == 4)
        {
            iTween.MoveTo(gameObject, iTween.Hash("z", -1.25f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            iTween.MoveTo(gameObject, iTween.Hash("z", -1.25f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.i_CurrentLevel == 6)
        {
            iTween.MoveTo(gameObject, iTween.Hash("z", -1.25f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            iTween.MoveTo(gameObject, iTween.Hash("z", -1.25f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));

        }
        else
        {
            // Other levels slide along local x to 23.1 instead, with the same 1-second linear
            // ping-pong.
            iTween.MoveTo(gameObject, iTween.Hash("x", 23.1f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));

        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
