// Stand-in for the 2D Toolkit button (tk2dButton) and the tk2d namespaces the scripts import.
using UnityEngine;

/// <summary>
/// A touch on the button sends TouchDown, the name of a method, to targetObject, with the button's
/// argument where the Player gave it one. A disabled button gets no touch and sends nothing.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string TouchDown;
    public object argument;
    public bool hasArgument;

    void OnMouseDown()
    {
        if (hasArgument) targetObject.SendMessage(TouchDown, argument);
        else targetObject.SendMessage(TouchDown);
    }
}

namespace tk2dRuntime
{
    /// <summary>Marks the namespace that the scripts import; they call nothing from it.</summary>
    static class Namespace
    {
    }
}

namespace tk2dRuntime.TileMap
{
    /// <summary>Marks the namespace that the scripts import; they call nothing from it.</summary>
    static class Namespace
    {
    }
}
