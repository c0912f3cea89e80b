// Stand-in for Unity's Object.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    private bool _destroyed;

    // False for null and for a destroyed object.
    public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o._destroyed;

    public static void Destroy(Object obj)
    {
        // Takes effect at once here, so the bool test turns false immediately; Unity delays the
        // destruction until after the current Update loop.
        obj._destroyed = true;
        if (obj is GameObject go)
        {
            go.transform.parent = null;
            go.transform.children.ToList().ForEach(child => Destroy(child.gameObject));
        }
        else if (obj is Component component)
        {
            component.gameObject.components.Remove(component);
        }
    }

    // Copies the object with its components and children; references inside the copy point at the copies.
    public static GameObject Instantiate(GameObject original, Transform parent = null)
    {
        var copies = new Dictionary<Object, Object>();
        GameObject copy = Copy(original, copies);
        copy.name = original.name + "(Clone)";
        copy.transform.parent = parent;
        foreach (Object item in copies.Values)
        {
            for (System.Type type = item.GetType(); item is Component && type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(item) is Object value && copies.TryGetValue(value, out Object target))
                    {
                        field.SetValue(item, target);
                    }
                }
            }
        }
        return copy;
    }

    static GameObject Copy(GameObject original, Dictionary<Object, Object> copies)
    {
        var copy = new GameObject(original.name) { layer = original.layer };
        copy.SetActive(original.activeSelf);
        copies[original] = copy;
        copies[original.transform] = copy.transform;
        foreach (Component component in original.components.FindAll(c => !(c is Transform)))
        {
            // Every field is copied here, private and non-serialized ones too; Unity's Instantiate
            // copies only serialized fields.
            var componentCopy = (Component)component.MemberwiseClone();
            componentCopy.gameObject = copy;
            copy.components.Add(componentCopy);
            copies[component] = componentCopy;
        }
        original.transform.children.ForEach(child => Copy(child.gameObject, copies).transform.parent = copy.transform);
        return copy;
    }
}
