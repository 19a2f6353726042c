// Stand-in for the Unity engine: only the UnityEngine types that the plug-in and the other stand-ins use.
using System;
using System.Collections.Generic;
using System.Linq;
using NAssetsDatabase;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            // Matches only a direct child's exact name, unlike Unity, which also accepts a
            // slash-separated path.
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            (component as MonoBehaviour)?.Awake();
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        private readonly List<Transform> _children = new List<Transform>();

        /// <summary>
        /// Never detaches the transform from a former parent, unlike Unity, which moves it.
        /// </summary>
        public void SetParent(Transform parent) => parent._children.Add(this);

        public Transform Find(string childName) => _children.Find(child => child.gameObject.name == childName);
    }

    public class MonoBehaviour : Component
    {
        protected internal virtual void Awake()
        {
        }
    }

    public class Texture2D : Object
    {
    }

    public class HideInInspectorAttribute : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        public AssetSprite DisabledSprite { get; set; }
    }
}
