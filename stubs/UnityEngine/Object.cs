// Stands in for the Unity engine's Object: only the members that this project calls.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Clones the original's GameObject under parent, keeping its local position, rotation and
        /// scale. Like the engine, it copies the public and [SerializeField] fields of each
        /// component, arrays by value, and returns the clone's counterpart of original.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            Transform source = (original as Component).transform;
            GameObject clone = new GameObject("Clone");
            clone.transform.localPosition = source.localPosition;
            clone.transform.localRotation = source.localRotation;
            clone.transform.localScale = source.localScale;
            parent.children.Add(clone.transform);

            T result = null;
            foreach (Component component in source.gameObject.components)
            {
                if (component is Transform)
                {
                    continue;
                }
                Component copy = clone.Add((Component)Activator.CreateInstance(component.GetType()));
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (field.IsPublic || field.IsDefined(typeof(SerializeField)))
                    {
                        object value = field.GetValue(component);
                        field.SetValue(copy, value is Array array ? array.Clone() : value);
                    }
                }
                if (component == original)
                {
                    result = (T)(Object)copy;
                }
            }
            return result;
        }
    }
}
