// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }
        internal virtual bool Alive => true;

        public static bool operator ==(Object a, Object b)
        {
            bool aGone = a is null || !a.Alive, bGone = b is null || !b.Alive;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && o.Alive;
        public override bool Equals(object other) => other is Object o ? this == o : other is null && !Alive;
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Returns only the name, whereas Unity's Object.ToString appends the type in parentheses,
        /// such as "Player (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() => name;

        public static void Destroy(Object obj)
        {
            // A component passed here is ignored and stays attached, whereas Unity's Destroy
            // removes that component from its GameObject.
            if (obj is GameObject go) Engine.Destroy(go);
        }

        public static T[] FindObjectsOfType<T>() where T : Component =>
            Engine.scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToArray();

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var copies = new Dictionary<Object, Object>();
            GameObject copy = Copy(source, copies);
            foreach (var pair in copies)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, copies);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.AwakeTree(copy);
            return copies[original];
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component component in source.components.Skip(1))
                copies[component] = copy.Attach(component.GetType());
            foreach (Transform child in source.transform)
                Copy(child.gameObject, copies).transform.SetParent(copy.transform);
            return copy;
        }

        // As the engine serializes: public fields and the engine's own state, not [NonSerialized] ones.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> copies)
        {
            for (Type type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Private fields of user scripts are skipped even with [SerializeField],
                    // whereas Unity copies those fields into the clone.
                    if (field.IsNotSerialized || !field.IsPublic && type.Assembly != typeof(Object).Assembly) continue;
                    object value = field.GetValue(from);
                    if (value is Object reference && copies.TryGetValue(reference, out Object copied)) value = copied;
                    // Values are copied as they are, so a cloned script shares the same list or
                    // array object with its source, whereas Unity serializes lists and arrays and
                    // gives the clone its own copies.
                    field.SetValue(to, value);
                }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, destroyed;
        /// <summary>
        /// Any string is accepted, whereas Unity throws when a tag that is not defined in the
        /// project is assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            Attach(typeof(Transform));
            Engine.scene.Add(this);
        }

        internal override bool Alive => !destroyed;
        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];

        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        public bool active
        {
            get => activeInHierarchy;
            set { activeSelf = value; if (value) Engine.AwakeTree(this); }
        }

        internal Component Attach(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.owner = this;
            components.Add(component);
            return component;
        }

        public Component AddComponent(Type type)
        {
            Component component = Attach(type);
            if (component is MonoBehaviour script && Engine.scene.Contains(this) && activeInHierarchy) Engine.Awake(script);
            return component;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => IsNamed(c.GetType(), type));
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component[] GetComponents(Type type) => components.Where(type.IsInstanceOfType).ToArray();
        /// <summary>
        /// Components on inactive children are included, whereas Unity's GetComponentsInChildren
        /// skips inactive GameObjects unless includeInactive is true.
        /// </summary>
        public Component[] GetComponentsInChildren(Type type) =>
            GetComponents(type).Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren(type))).ToArray();

        static bool IsNamed(Type type, string name) => type != null && (type.Name == name || IsNamed(type.BaseType, name));

        public void SendMessage(string methodName, object value = null) => Engine.Send(this, methodName, value);

        public static GameObject Find(string name) =>
            Engine.scene.FirstOrDefault(go => go.activeInHierarchy && ("/" + go.Path()).EndsWith("/" + name));

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.scene.Where(go => go.activeInHierarchy && go.tag == tag).ToArray();

        internal string Path() => transform.parent is null ? name : transform.parent.gameObject.Path() + "/" + name;
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal override bool Alive => !owner.destroyed;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        public override string name { get => owner.name; set => owner.name = value; }
        public Component GetComponent(Type type) => owner.GetComponent(type);
        public Component GetComponent(string type) => owner.GetComponent(type);
        public T GetComponent<T>() where T : Component => owner.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 worldPosition = position, worldScale = lossyScale;
                Quaternion worldRotation = rotation;
                SetParent(value);
                position = worldPosition;
                rotation = worldRotation;
                Vector3 parentScale = value is null ? Vector3.one : value.lossyScale;
                localScale = new Vector3(worldScale.x / parentScale.x, worldScale.y / parentScale.y, worldScale.z / parentScale.z);
            }
        }

        internal void SetParent(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform is null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform is null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = Quaternion.Normalized(parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value);
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => parentTransform is null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 inParent = localPosition + localRotation * Vector3.Scale(localScale, point);
            return parentTransform is null ? inParent : parentTransform.TransformPoint(inParent);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 inParent = parentTransform is null ? point : parentTransform.InverseTransformPoint(point);
            Vector3 local = Quaternion.Inverse(localRotation) * (inParent - localPosition);
            return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
        }

        public void Translate(Vector3 translation) => position += rotation * translation;

        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
                if ((found = found.children.FirstOrDefault(c => c.name == part)) is null) return null;
            return found;
        }

        public int childCount => children.Count;
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }
}
