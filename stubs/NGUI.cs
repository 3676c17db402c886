// Stand-in for the NGUI widgets and tweens that the game's scripts touch: plain holders of what the
// scripts set, nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UILabel : UIWidget
{
    public string text;
}

public class UISprite : UIWidget { }

public class UI2DSprite : UIWidget
{
    public Sprite sprite2D;
}

public class UIPanel : MonoBehaviour { }

public class UIButton : MonoBehaviour
{
    public Color defaultColor, hover, pressed;
}

public class TweenPosition : MonoBehaviour { }

public class TweenRotation : MonoBehaviour { }

public class TweenScale : MonoBehaviour { }

public class TweenAlpha : MonoBehaviour { }
