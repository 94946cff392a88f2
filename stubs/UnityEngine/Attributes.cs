// Stand-in for the Unity engine (UnityEngine): the attributes scripts carry (ExecuteInEditMode,
// RequireComponent).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Runs the script in the editor too; the stand-in has no editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    /// <summary>
    /// AddComponent adds the required component first when the object lacks it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
