// Stands in for the Unity engine's SerializeField: a private field that the engine saves and copies.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
