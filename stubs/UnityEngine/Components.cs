// Stand-in for the Unity engine's components. No renderer and no sound device: a sprite is its
// name, a sound is "playing".
using System;
using System.Collections.Generic;

namespace UnityEngine {

public class Component : Object {
    public GameObject gameObject;

    public Transform transform { get { return gameObject.transform; } }
    public Renderer renderer { get { return gameObject.renderer; } }
    public Collider collider { get { return GetComponent<Collider>(); } }
    public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
    public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

    public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

    /// <summary>The components of type T on this object and every object below it.</summary>
    public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component {
        List<T> found = new List<T>();
        if (includeInactive || gameObject.activeInHierarchy) {
            found.AddRange(gameObject.components.FindAll(c => c is T).ConvertAll(c => (T)c));
            foreach (Transform child in transform.children) found.AddRange(child.GetComponentsInChildren<T>(includeInactive));
        }
        return found.ToArray();
    }

    internal virtual Component Clone() { return (Component)MemberwiseClone(); }
}

public class Behaviour : Component {
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
    internal bool started;

    public static void print(object message) { Debug.Log(message); }

    public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }

    public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
}

public class Transform : Component {
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    internal readonly List<Transform> children = new List<Transform>();
    private Transform _parent;

    public Transform parent {
        get { return _parent; }
        // Unlike Unity, setting parent to null throws here, and the old parent keeps this
        // transform in its children.
        set { _parent = value; value.children.Add(this); }
    }

    public Transform GetChild(int index) { return children[index]; }
}

public class Renderer : Component {
    public bool enabled = true;
    public string sortingLayerName = "Default";
    public int sortingOrder;
}

public class SpriteRenderer : Renderer {
    public Sprite sprite;
    public Color color = Color.white;
}

/// <summary>Text shown in the scene; here it is also its own renderer.</summary>
public class TextMesh : Renderer {
    public string text = "";
}

public class Collider : Component {
    public bool enabled = true;
}

public class Collider2D : Behaviour { }

public class BoxCollider2D : Collider2D { }

public class CircleCollider2D : Collider2D {
    public float radius = 0.5f;
}

public class Rigidbody2D : Component {
    public float mass = 1;
    public Vector2 velocity;
    public float drag;
}

public class Collision2D {
    public GameObject gameObject;
}

public class Animator : Behaviour {
    private Dictionary<string, bool> values = new Dictionary<string, bool>();

    public void SetBool(string name, bool value) { values[name] = value; }

    internal override Component Clone() {
        Animator copy = (Animator)base.Clone();
        copy.values = new Dictionary<string, bool>(values);
        return copy;
    }
}

public class Camera : Behaviour {
    public static Camera main {
        get {
            GameObject found = Engine.objects.Find(o => o.activeInHierarchy && o.GetComponent<Camera>() != null);
            return found == null ? null : found.GetComponent<Camera>();
        }
    }

    /// <summary>Screen and world are the same plane here.</summary>
    public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
}

public class AudioSource : Behaviour {
    public float volume = 1;
    public bool isPlaying;

    public void Play() { isPlaying = true; }
}
}
