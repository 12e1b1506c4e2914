// Stand-in for the Unity engine (UnityEngine): Instantiate's copy, made as Unity's serializer makes
// it. Each component of the clone is made with its constructor (field initializers run), then its
// public and [SerializeField] fields of serializable types are copied: primitives, enums, strings,
// Unity structs, Object references (pointing at the clones when they point into the cloned
// hierarchy), [Serializable] classes and structs, arrays and List<T> of these, recursively. Every
// other field keeps its constructor value. Written from the callers, not from Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        private enum Kind
        {
            None,
            Plain,
            Reference,
            Array,
            List,
            Composite
        }

        // Unity's limit on nested serializable classes.
        private const int MaxDepth = 10;
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static readonly Dictionary<Type, Kind> s_Kinds = new Dictionary<Type, Kind>();
        private static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        internal static Object Instantiate(Object original, Transform parent, Pose? pose)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Component component = original as Component;
            GameObject source = component != null ? component.m_GameObject : original as GameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            if (source == null)
            {
                // An asset (a material, a state machine behaviour...).
                Object copy = (Object)Fill(original, Create(original.GetType()), original.GetType(), map, 0);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            List<GameObject> sources = new List<GameObject>();
            GameObject root = Shell(source, map, sources);
            root.name = source.name + "(Clone)";
            List<Component> all = new List<Component>();
            sources.ForEach(s => all.AddRange(s.m_Components));
            try
            {
                all.ForEach(c => (c as ISerializationCallbackReceiver)?.OnBeforeSerialize());
                all.ForEach(c => CopyFields(c, map[c], c.GetType(), map, 0));
                all.ForEach(c => (map[c] as ISerializationCallbackReceiver)?.OnAfterDeserialize());
            }
            catch
            {
                World.Drop(root);
                throw;
            }
            Place(root.m_Transform, source.m_Transform, parent, pose);
            World.Instantiated(root);
            return component != null ? map[component] : root;
        }

        /// <summary>
        /// With a parent and no pose, no branch below sets anything, so the clone root keeps its
        /// new Transform's start values, whereas Unity's Instantiate(original, parent) keeps the
        /// original's local position, rotation and scale under the new parent.
        /// </summary>
        private static void Place(Transform to, Transform from, Transform parent, Pose? pose)
        {
            to.m_Parent = parent;
            parent?.m_Children.Add(to);
            // With a pose, only position and rotation are set and the scale stays at the new
            // Transform's start value; Unity keeps the original's local scale.
            if (pose.HasValue)
            {
                to.position = pose.Value.position;
                to.rotation = pose.Value.rotation;
            }
            else if (parent == null)
            {
                to.position = from.position;
                to.rotation = from.rotation;
                to.localScale = Transform.Divide(from.lossyScale, parent == null ? Vector3.one : parent.lossyScale);
            }
        }

        // The clone's objects and components, made with their constructors, in the same shape.
        private static GameObject Shell(GameObject source, Dictionary<Object, Object> map, List<GameObject> sources)
        {
            GameObject copy = new GameObject(source.name, source.m_Transform is RectTransform);
            copy.m_ActiveSelf = source.m_ActiveSelf;
            copy.tag = source.tag;
            copy.layer = source.layer;
            sources.Add(source);
            map[source] = copy;
            map[source.m_Transform] = copy.m_Transform;
            foreach (Component c in source.m_Components)
            {
                // The Transform (or RectTransform) is skipped here and CopyFields never reaches
                // it, so each cloned child keeps the local position, rotation and scale that a new
                // GameObject starts with, unlike Unity, which copies the original's local values
                // (and a RectTransform's layout) into the clone.
                if (c is Transform) continue;
                Component made = (Component)Activator.CreateInstance(c.GetType(), true);
                made.m_GameObject = copy;
                copy.m_Components.Add(made);
                map[c] = made;
            }
            foreach (Transform child in source.m_Transform.m_Children)
            {
                Transform childCopy = Shell(child.m_GameObject, map, sources).m_Transform;
                childCopy.m_Parent = copy.m_Transform;
                copy.m_Transform.m_Children.Add(childCopy);
            }
            return copy;
        }

        private static object Create(Type type)
        {
            if (type.IsValueType) return Activator.CreateInstance(type);
            ConstructorInfo ctor = type.GetConstructor(Members, null, Type.EmptyTypes, null);
            return ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type);
        }

        private static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo field in Fields(type))
            {
                field.SetValue(to, Copy(field.GetValue(from), field.FieldType, map, depth));
            }
        }

        private static object Copy(object value, Type type, Dictionary<Object, Object> map, int depth)
        {
            switch (KindOf(type))
            {
                case Kind.Reference:
                    Object mapped;
                    return value is Object reference && map.TryGetValue(reference, out mapped) ? mapped : value;
                case Kind.Array:
                    {
                        // As Unity's: a missing array comes back empty.
                        Array source = value as Array;
                        Array array = Array.CreateInstance(type.GetElementType(), source == null ? 0 : source.Length);
                        for (int i = 0; i < array.Length; i++)
                        {
                            array.SetValue(Copy(source.GetValue(i), type.GetElementType(), map, depth), i);
                        }
                        return array;
                    }
                case Kind.List:
                    {
                        IList list = (IList)Activator.CreateInstance(type);
                        foreach (object item in (value as IList) ?? list)
                        {
                            list.Add(Copy(item, type.GetGenericArguments()[0], map, depth));
                        }
                        return list;
                    }
                case Kind.Composite:
                    {
                        // As Unity's: a missing serializable class comes back as a new instance.
                        if (depth >= MaxDepth) return type.IsValueType ? Activator.CreateInstance(type) : null;
                        return Fill(value, Create(type), type, map, depth + 1);
                    }
                default:
                    return value;
            }
        }

        // OnBeforeSerialize on the source, its fields copied, OnAfterDeserialize on the copy.
        private static object Fill(object value, object copy, Type type, Dictionary<Object, Object> map, int depth)
        {
            if (value != null)
            {
                (value as ISerializationCallbackReceiver)?.OnBeforeSerialize();
                CopyFields(value, copy, type, map, depth);
            }
            (copy as ISerializationCallbackReceiver)?.OnAfterDeserialize();
            return copy;
        }

        // The fields Unity would serialize, base classes' too: public or [SerializeField], not
        // static, readonly, const or [NonSerialized], of a serializable type.
        private static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] fields;
            if (s_Fields.TryGetValue(type, out fields)) return fields;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Members | BindingFlags.DeclaredOnly))
                {
                    bool chosen = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    if (chosen && !f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute), false) && KindOf(f.FieldType) != Kind.None) list.Add(f);
                }
            }
            return s_Fields[type] = list.ToArray();
        }

        private static Kind KindOf(Type type)
        {
            Kind kind;
            if (s_Kinds.TryGetValue(type, out kind)) return kind;
            s_Kinds[type] = Kind.None;
            return s_Kinds[type] = Classify(type);
        }

        private static Kind Classify(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string)) return Kind.Plain;
            if (typeof(Object).IsAssignableFrom(type)) return Kind.Reference;
            if (type.IsArray) return type.IsSZArray && KindOf(type.GetElementType()) != Kind.None ? Kind.Array : Kind.None;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return KindOf(type.GetGenericArguments()[0]) != Kind.None ? Kind.List : Kind.None;
            bool system = type.Assembly == typeof(object).Assembly || (type.Namespace ?? "").StartsWith("System", StringComparison.Ordinal);
            if (system || type.IsAbstract || type.ContainsGenericParameters || typeof(Delegate).IsAssignableFrom(type)) return Kind.None;
            // Unity's own structs (Vector3, Color, Bounds...) copy as values.
            if (type.IsValueType && type.Assembly == typeof(Object).Assembly) return Kind.Plain;
            return type.IsDefined(typeof(SerializableAttribute), false) ? Kind.Composite : Kind.None;
        }
    }
}
