// Stand-in for 2D Toolkit (tk2d): sprites keep their colour, sorting order and sprite name,
// animators their playing state; a button sends its message when the pointer is released on it.
using System.Globalization;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);

    public int SortingOrder { get; set; }

    public string spriteName { get; private set; } = "";

    public void SetSprite(string name) => spriteName = name;

    public override string ToString() => string.Format(CultureInfo.InvariantCulture,
        "tk2dSprite '{0}' alpha {1:0.##} order {2}", spriteName, color.a, SortingOrder);
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; set; }

    public void Play() => Playing = true;

    public void Stop() => Playing = false;

    public override string ToString() => "tk2dSpriteAnimator " + (Playing ? "playing" : "stopped");
}

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;

    public string messageName = "";

    void OnMouseUpAsButton()
    {
        if (enabled && targetObject != null && messageName != "") targetObject.SendMessage(messageName);
    }

    public override string ToString() => base.ToString() + " sends " + messageName;
}
