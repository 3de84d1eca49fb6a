using UnityEngine;

/// <summary>
/// The loading screen. Callers set SceneNumber and load the screen named "LoadingScene"; its Start
/// then loads the screen with that number.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    void Start()
    {
        Application.LoadLevel(SceneNumber);
    }
}
