// Stand-ins for the NGUI kit's sprite and button. UIButton.current is the button being clicked: the
// host sets it before it calls a handler, as NGUI does.
using UnityEngine;

public class UISprite : MonoBehaviour
{
}

public class UIButton : MonoBehaviour
{
	public static UIButton current;
}
