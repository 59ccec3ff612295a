using UnityEngine;

/// <summary>
/// Base of a behaviour that the scene holds once; Instance finds it.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance
    {
        get
        {
            // Looked up each time, so a newly loaded scene gives its own T.
            return Object.FindObjectOfType<T>();
        }
    }
}
