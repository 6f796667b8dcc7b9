// Stand-in for the Unity engine: the serialization attributes.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a public field from being wired like a prefab field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    /// <summary>
    /// Makes a non-public field wired like a prefab field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
