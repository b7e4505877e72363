// Stands in for the Unity engine's Transform: only the members that this project calls.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;

        public Quaternion localRotation;

        public Vector3 localScale = Vector3.one;

        /// <summary>
        /// The same rotation as localRotation, read and written as Euler angles.
        /// </summary>
        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }
}
