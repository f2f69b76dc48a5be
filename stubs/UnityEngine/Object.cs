// Stand-in for the Unity engine (UnityEngine.Object and GameObject): objects of the loaded scene,
// their components, lookup by name and the copying of prefabs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Object {
    public string name;

    public static Object Instantiate(Object original) {
        // Unity also clones a Component passed here. This stub casts to GameObject and throws on
        // anything else.
        return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);
    }

    /// <summary>
    /// Copies the prefab's whole object tree. Fields of the copied components that point inside the
    /// tree are pointed at the matching part of the copy.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
        Dictionary<object, object> map = new Dictionary<object, object>();
        GameObject copy = Copy((GameObject)original, map);
        copy.name = original.name + "(Clone)";
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        foreach (object part in map.Values) {
            for (Type t = part.GetType(); t != null; t = t.BaseType) {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    object value = f.GetValue(part);
                    if (value != null && map.ContainsKey(value)) f.SetValue(part, map[value]);
                }
            }
        }
        return copy;
    }

    static GameObject Copy(GameObject original, Dictionary<object, object> map) {
        GameObject copy = new GameObject(original.name);
        copy.tag = original.tag;
        copy.SetActive(original.activeSelf);
        copy.transform.position = original.transform.position;
        copy.transform.rotation = original.transform.rotation;
        map[original] = copy;
        map[original.transform] = copy.transform;
        foreach (Component c in original.components) {
            if (c is Transform) continue;
            Component part = c.Clone();
            copy.components.Add(part);
            map[c] = part;
        }
        foreach (Transform child in original.transform.children)
            Copy(child.gameObject, map).transform.parent = copy.transform;
        return copy;
    }
}

public class GameObject : Object {
    public string tag = "Untagged";
    public Transform transform;
    internal readonly List<Component> components = new List<Component>();
    private bool self = true;

    public GameObject() : this("New Game Object") { }

    public GameObject(string name) {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public bool activeSelf { get { return self; } }
    public bool activeInHierarchy { get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
    public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
    public void SetActive(bool value) { self = value; }

    public Renderer renderer { get { return GetComponent<Renderer>(); } }
    public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

    public T GetComponent<T>() where T : Component { return GetComponent(typeof(T)) as T; }
    public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
    public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

    public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
    public Component AddComponent(Type type) {
        Component c = (Component)Activator.CreateInstance(type);
        c.gameObject = this;
        components.Add(c);
        return c;
    }

    public static GameObject Find(string name) {
        return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
    }
}
}
