using UnityEngine;

/// <summary>
/// A behaviour kept in Instance once it wakes; subclasses set themselves up in Initlize.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    public static T Instance { get; private set; }

    private void Awake()
    {
        Instance = (T)this;
        Initlize();
    }

    protected virtual void Initlize()
    {
    }
}
