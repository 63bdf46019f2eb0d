using UnityEngine;

/// <summary>
/// Base for a component that a scene holds once; Instance is the live one, looked up on first use
/// and again once the scene that held it is gone.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
            }
            return instance;
        }
    }
}
