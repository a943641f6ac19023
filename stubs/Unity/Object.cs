// Stand-in for UnityEngine.Object (the Unity engine): identity, the engine's null for destroyed
// objects, Instantiate, Destroy and the object look-ups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public partial class Object
	{
		static int _nextId = 1;
		int _id = _nextId++;
		internal bool destroyed;

		public string name { get; set; }
		public HideFlags hideFlags { get; set; }

		public int GetInstanceID()
		{
			// Every object gets a positive ID counting up from 1 in this stub, while Unity gives
			// objects created at run time negative IDs.
			return _id;
		}

		public override string ToString()
		{
			// This stub uses the type's short name, giving "Cube (GameObject)", while Unity uses
			// the full name, giving "Cube (UnityEngine.GameObject)".
			return (name ?? "") + " (" + GetType().Name + ")";
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn)
				return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public override bool Equals(object other)
		{
			Object o = other as Object;
			return o == this || (other == null && destroyed);
		}

		public override int GetHashCode()
		{
			return _id;
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			if (!IsNull(obj))
				EngineLoop.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (!IsNull(obj))
				obj.DestroyNow();
		}

		internal virtual void DestroyNow()
		{
			destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
			if (go != null)
				go.transform.root.gameObject.dontDestroyOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			// Only GameObjects and their components are searched, so other objects such as
			// ScriptableObject instances are never found in this stub, unlike Unity.
			foreach (GameObject go in EngineLoop.AllGameObjects())
			{
				if (!go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c))
						found.Add(c);
			}
			return found.ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Clone(original, null, false);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Clone(original, parent, false);
		}

		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
		{
			return (T)Clone(original, parent, worldPositionStays);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Instantiate(original, position, rotation, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			T clone = (T)Clone(original, parent, false);
			GameObject go = clone as GameObject ?? (clone as Component).gameObject;
			go.transform.position = position;
			go.transform.rotation = rotation;
			return clone;
		}

		public static Object Instantiate(Object original)
		{
			return Clone(original, null, false);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			return Clone(original, parent, false);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Instantiate<Object>(original, position, rotation, null);
		}

		/// <summary>The copy Instantiate makes of an object that is not in a GameObject tree.</summary>
		internal virtual Object CopyAsset()
		{
			// This is a shallow copy, so arrays, lists and other reference-type fields stay shared
			// with the original. Unity instead gives the clone its own copy of the serialized
			// data.
			return MemberwiseCopy();
		}

		internal Object MemberwiseCopy()
		{
			Object copy = (Object)MemberwiseClone();
			copy._id = _nextId++;
			copy.destroyed = false;
			return copy;
		}

		/// <summary>
		/// Copies a GameObject tree (or the tree of a component's GameObject) as the engine does: the
		/// copy's serialized fields that point into the copied tree point at the copies.
		/// </summary>
		static Object Clone(Object original, Transform parent, bool worldPositionStays)
		{
			if (IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject sourceGo = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (sourceGo == null)
			{
				Object copy = original.CopyAsset();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(sourceGo, map);
			root.name = sourceGo.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Value is Component && !(pair.Value is Transform))
					RemapFields(pair.Key, pair.Value, map);
			bool wasActive = root.activeSelf;
			root.activeSelf = false;
			if (parent != null)
				root.transform.SetParent(parent, worldPositionStays);
			root.SetActive(wasActive);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			go.activeSelf = source.activeSelf;
			go.layer = source.layer;
			go.tag = source.tag;
			map[source] = go;
			go.transform.CopyLocalFrom(source.transform);
			map[source.transform] = go.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.name = go.name;
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CloneTree(child.gameObject, map);
				childCopy.transform.SetParentRaw(go.transform);
			}
			return go;
		}

		static readonly HashSet<Type> _engineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

		static void RemapFields(Object source, Object copy, Dictionary<Object, Object> map)
		{
			if (copy is Behaviour)
				((Behaviour)copy).enabledRaw = ((Behaviour)source).enabledRaw;
			for (Type t = source.GetType(); t != null && !_engineBases.Contains(t); t = t.BaseType)
			{
				// The engine's own components keep all their state (but what is [NonSerialized]).
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || !(engineType || f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
						continue;
					f.SetValue(copy, CopyValue(f.GetValue(source), map, 0));
				}
			}
		}

		/// <summary>
		/// Copies a serialized value as the engine does: references into the tree are remapped, other
		/// Object references are kept, arrays, lists and [Serializable] classes and structs are copied (their
		/// listeners added from code are not part of a UnityEvent's copy).
		/// </summary>
		static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(CopyValue(array.GetValue(i), map, depth), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(CopyValue(item, map, depth));
				return copy;
			}
			Type type = value == null ? null : value.GetType();
			bool serializableStruct = type != null && type.IsValueType && !type.IsPrimitive && !type.IsEnum && type.IsSerializable && type.Assembly != typeof(object).Assembly;
			if (type != null && (serializableStruct || type.IsClass && type != typeof(string) && type.IsSerializable && !typeof(Delegate).IsAssignableFrom(type)
				&& type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null) && depth < 10)
			{
				object copy = Activator.CreateInstance(type, true);
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
							f.SetValue(copy, CopyValue(f.GetValue(value), map, depth + 1));
				return copy;
			}
			return value;
		}
	}

	[Flags]
	public enum HideFlags
	{
		None = 0,
		HideInHierarchy = 1,
		HideInInspector = 2,
		DontSaveInEditor = 4,
		NotEditable = 8,
		DontSaveInBuild = 16,
		DontUnloadUnusedAsset = 32,
		DontSave = 52,
		HideAndDontSave = 61
	}
}
