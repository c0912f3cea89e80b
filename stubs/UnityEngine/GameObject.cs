// Stand-in for Unity's GameObject.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class GameObject : Object
{
    public int layer;
    internal List<Component> components = new List<Component>();

    public GameObject(string name = "GameObject")
    {
        this.name = name;
        AddComponent<Transform>();
    }

    public Transform transform => (Transform)components[0];

    public bool activeSelf { get; private set; } = true;

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

    // Calls the named method, public or not, on each MonoBehaviour of the object.
    public void SendMessage(string methodName)
    {
        foreach (Component component in components.ToArray())
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
            // A message that no component handles is ignored here; Unity's SendMessage logs an
            // error for it by default.
            if (component is MonoBehaviour && method != null)
            {
                method.Invoke(component, null);
            }
        }
    }
}
