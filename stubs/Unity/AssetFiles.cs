// Stand-in for the Unity engine's asset import: how Resources and AssetBundle turn the files of a
// folder (or of a zip archive, for a bundle) into objects. Not an engine class. By extension:
//   .prefab      a GameObject tree in JSON: {"name", "active", "tag", "layer", "components":
//                [{"type": full type name, "enabled", "fields": {name: value}}], "children": [...]}
//                (a RectTransform component makes the object a UI object; Transform fields such as
//                localPosition are set on the Transform). It is built as a prefab: hanging from a
//                hidden inactive root, never awake; Object.Instantiate makes the live copy.
//   .asset       {"type": full type name, "fields": {...}}: a ScriptableObject (or other object).
//   .controller  an Animator state graph: {"layers": [names after the base layer], "states": [{"name",
//                "length", "tag", "layer", "behaviours": [type name or {"type", "fields"}]}],
//                "transitions": [{"from" (absent: any state), "to", "layer", "exitTime",
//                "conditions": [{"parameter", "mode" (If, IfNot, Greater, Less, Equals, NotEqual), "threshold"}]}],
//                "stateMachines": [{"name", "layer", "states": [state names], "behaviours": [as for states]}]
//                (a transition "to" a machine's name enters its first state), "parameters": [{"name",
//                "default"}] (numbers; a bool as 0/1)}
//   .mat         {"shader": name}: a Material.
//   images       (.png .jpg .jpeg .tga .psd .gif .bmp) a blank Texture2D, or Sprite when a Sprite is asked.
//   sounds       (.wav .mp3 .ogg .aif .aiff) an AudioClip that plays nothing.
//   other files  a TextAsset with the file's bytes.
// A Sprite or Texture asked for where no file is loads as a blank placeholder named after the path.
// Field values: numbers, strings (also enum names), bools, arrays ([x, y(, z(, w))] for vectors,
// quaternions, rects and colours; else arrays and lists), objects for serializable classes, and the
// references {"ref": "Child/Path"} (an object of the same tree, "" for the root; "component": type
// name picks a component, else the field's type does) and {"resource": "path"} (Resources.Load, or the
// same bundle for an asset of a bundle). A UnityEvent (a Button's onClick, a Toggle's or Slider's
// onValueChanged) holds its persistent calls: {"calls": [{"target": {"ref": "", "component": type
// name}, "method": public method name}]}; the method gets the event's own value where it takes it,
// else none, unless "mode" (Void, Object, Int, Float, String, Bool) names the one argument given in
// "objectArgument", "intArgument", "floatArgument", "stringArgument" or "boolArgument".
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	internal sealed class AssetFolder
	{
		static readonly string[] _images = { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".gif", ".bmp" };
		static readonly string[] _sounds = { ".wav", ".mp3", ".ogg", ".aif", ".aiff" };
		static GameObject _holder;

		readonly string _root;
		readonly Dictionary<string, byte[]> _archive;
		readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		public AssetFolder(string root)
		{
			_root = root;
		}

		/// <summary>A bundle packed as a zip archive of such files.</summary>
		public AssetFolder(byte[] zip)
		{
			_archive = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
			using (var archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
				foreach (ZipArchiveEntry entry in archive.Entries)
				{
					if (entry.FullName.EndsWith("/"))
						continue;
					using (var stream = entry.Open())
					using (var copy = new MemoryStream())
					{
						stream.CopyTo(copy);
						_archive[entry.FullName.Replace('\\', '/')] = copy.ToArray();
					}
				}
		}

		internal static GameObject Holder
		{
			get
			{
				if (_holder == null)
				{
					_holder = new GameObject("(prefabs)") { hideFlags = HideFlags.HideAndDontSave };
					_holder.isPrefabHolder = true;
					_holder.dontDestroyOnLoad = true;
					_holder.activeSelf = false;
				}
				return _holder;
			}
		}

		static string Normalize(string path)
		{
			return (path ?? "").Replace('\\', '/').Trim('/');
		}

		/// <summary>Every file (relative path with extension) under the folder path, or everywhere.</summary>
		public IEnumerable<string> Files(string folder = "")
		{
			folder = Normalize(folder);
			if (_archive != null)
				return _archive.Keys.Where(k => folder == "" || k.StartsWith(folder + "/", StringComparison.OrdinalIgnoreCase)).ToArray();
			string dir = Path.Combine(_root, folder);
			if (!Directory.Exists(dir))
				return new string[0];
			return Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
				.Where(f => !f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase))
				.Select(f => f.Substring(_root.Length).Replace('\\', '/').TrimStart('/')).ToArray();
		}

		IEnumerable<string> Candidates(string path)
		{
			path = Normalize(path);
			if (_archive != null)
				return _archive.Keys.Where(k => string.Equals(StripExtension(k), path, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(Path.GetFileNameWithoutExtension(k), path, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(k, path, StringComparison.OrdinalIgnoreCase)).ToArray();
			string dir = Path.GetDirectoryName(Path.Combine(_root, path));
			string name = Path.GetFileName(path);
			if (!Directory.Exists(dir) || name == "")
				return new string[0];
			return Directory.GetFiles(dir, name + ".*").Concat(File.Exists(Path.Combine(_root, path)) ? new[] { Path.Combine(_root, path) } : new string[0])
				.Where(f => !f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase) && (StripExtension(Path.GetFileName(f)) == name || Path.GetFileName(f) == name))
				.Select(f => f.Substring(_root.Length).Replace('\\', '/').TrimStart('/')).ToArray();
		}

		static string StripExtension(string file)
		{
			int dot = file.LastIndexOf('.');
			return dot > file.LastIndexOf('/') ? file.Substring(0, dot) : file;
		}

		byte[] Read(string file)
		{
			return _archive != null ? _archive[file] : File.ReadAllBytes(Path.Combine(_root, file));
		}

		public IEnumerable<Object> Loaded()
		{
			return _loaded.Values.Where(o => o != null).ToArray();
		}

		public void ForgetAssets()
		{
			foreach (string key in _loaded.Where(p => !(p.Value is GameObject) || p.Value == null).Select(p => p.Key).ToArray())
				_loaded.Remove(key);
		}

		public void Forget(Object asset)
		{
			foreach (string key in _loaded.Where(p => ReferenceEquals(p.Value, asset)).Select(p => p.Key).ToArray())
				_loaded.Remove(key);
		}

		public Object Load(string path, Type type)
		{
			type = type ?? typeof(Object);
			foreach (string file in Candidates(path))
			{
				Object asset = LoadFile(file, type);
				if (asset != null)
					return asset;
			}
			if (type == typeof(Sprite) || type == typeof(Texture) || type == typeof(Texture2D))
				return Cached("placeholder:" + Normalize(path) + ":" + type.Name, () => Placeholder(Path.GetFileName(Normalize(path)), type));
			return null;
		}

		public Object[] LoadAll(string folder, Type type)
		{
			type = type ?? typeof(Object);
			return Files(folder).Select(f => LoadFile(f, type)).Where(o => o != null).ToArray();
		}

		Object Cached(string key, Func<Object> make)
		{
			Object asset;
			if (_loaded.TryGetValue(key, out asset) && asset != null)
				return asset;
			asset = make();
			if (asset != null)
				_loaded[key] = asset;
			return asset;
		}

		static Object Placeholder(string name, Type type)
		{
			var texture = new Texture2D(4, 4) { name = name };
			if (type == typeof(Sprite))
			{
				Sprite sprite = Sprite.Create(texture, new Rect(0f, 0f, 4f, 4f), new Vector2(0.5f, 0.5f));
				sprite.name = name;
				return sprite;
			}
			return texture;
		}

		Object LoadFile(string file, Type type)
		{
			string ext = Path.GetExtension(file).ToLowerInvariant();
			string name = Path.GetFileNameWithoutExtension(file);
			Object asset;
			if (ext == ".prefab")
			{
				if (!type.IsAssignableFrom(typeof(GameObject)) && !typeof(Component).IsAssignableFrom(type))
					return null;
				var go = (GameObject)Cached(file, () => new PrefabBuilder(this).Build(JObject.Parse(Text(file))));
				asset = typeof(Component).IsAssignableFrom(type) ? (Object)go.GetComponent(type) : go;
			}
			else if (ext == ".asset")
				asset = Cached(file, () => ReadAsset(JObject.Parse(Text(file)), name));
			else if (ext == ".controller")
				asset = Cached(file, () => ReadController(JObject.Parse(Text(file)), name));
			else if (ext == ".mat")
				asset = Cached(file, () => new Material(Shader.Find((string)JObject.Parse(Text(file))["shader"] ?? "Standard")) { name = name });
			else if (_images.Contains(ext))
				asset = Cached(file + ":" + (type == typeof(Sprite) ? "Sprite" : "Texture"), () => Placeholder(name, type == typeof(Sprite) ? typeof(Sprite) : typeof(Texture2D)));
			else if (_sounds.Contains(ext))
				asset = Cached(file, () => new AudioClip { name = name });
			else
				asset = Cached(file, () => new TextAsset(Read(file)) { name = name });
			return asset != null && type.IsInstanceOfType(asset) ? asset : null;
		}

		string Text(string file)
		{
			return System.Text.Encoding.UTF8.GetString(Read(file));
		}

		internal Object LoadReference(string path, Type type)
		{
			Object asset = Load(path, type);
			if (asset == null && _archive != null)
				asset = Resources.Load(path, type);
			return asset;
		}

		Object ReadAsset(JObject json, string name)
		{
			Type type = FindType((string)json["type"]);
			Object asset = typeof(ScriptableObject).IsAssignableFrom(type)
				? ScriptableObject.CreateInstance(type)
				: (Object)Activator.CreateInstance(type, true);
			asset.name = name;
			var reader = new PrefabBuilder(this);
			reader.SetFields(asset, json["fields"] as JObject);
			return asset;
		}

		RuntimeAnimatorController ReadController(JObject json, string name)
		{
			var controller = new RuntimeAnimatorController { name = name };
			var reader = new PrefabBuilder(this);
			foreach (JToken layer in json["layers"] ?? new JArray())
				controller.AddLayer((string)layer);
			Func<JToken, StateMachineBehaviour[]> readBehaviours = list =>
			{
				var behaviours = new List<StateMachineBehaviour>();
				foreach (JToken b in list ?? new JArray())
				{
					JObject bo = b as JObject;
					var behaviour = (StateMachineBehaviour)ScriptableObject.CreateInstance(FindType(bo != null ? (string)bo["type"] : (string)b));
					if (bo != null)
						reader.SetFields(behaviour, bo["fields"] as JObject);
					behaviours.Add(behaviour);
				}
				return behaviours.ToArray();
			};
			foreach (JObject s in json["states"] ?? new JArray())
			{
				RuntimeAnimatorController.State state = controller.AddState((string)s["name"], (float?)s["length"] ?? 1f, (int?)s["layer"] ?? 0, readBehaviours(s["behaviours"]));
				state.tag = (string)s["tag"];
			}
			foreach (JObject m in json["stateMachines"] ?? new JArray())
				controller.AddStateMachine((string)m["name"], m["states"].Select(n => (string)n), (int?)m["layer"] ?? 0, readBehaviours(m["behaviours"]));
			foreach (JObject p in json["parameters"] ?? new JArray())
				controller.SetParameterDefault((string)p["name"], (float?)p["default"] ?? 0f);
			foreach (JObject t in json["transitions"] ?? new JArray())
			{
				RuntimeAnimatorController.Transition transition = controller.AddTransition((string)t["from"], (string)t["to"], (int?)t["layer"] ?? 0, (float?)t["exitTime"] ?? -1f);
				foreach (JObject c in t["conditions"] ?? new JArray())
					transition.AddCondition((AnimatorConditionMode)Enum.Parse(typeof(AnimatorConditionMode), (string)c["mode"] ?? "If"), (float?)c["threshold"] ?? 0f, (string)c["parameter"]);
			}
			return controller;
		}

		internal static Type FindType(string fullName)
		{
			Type type = Type.GetType(fullName);
			if (type != null)
				return type;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(fullName);
				if (type != null)
					return type;
			}
			throw new InvalidDataException("No type named " + fullName);
		}

		/// <summary>Builds one prefab (or sets the fields of one asset) from its JSON.</summary>
		internal sealed class PrefabBuilder
		{
			readonly AssetFolder _folder;
			readonly List<KeyValuePair<object, JObject>> _fields = new List<KeyValuePair<object, JObject>>();
			GameObject _root;

			public PrefabBuilder(AssetFolder folder)
			{
				_folder = folder;
			}

			public GameObject Build(JObject json)
			{
				_root = Node(json, Holder.transform);
				foreach (KeyValuePair<object, JObject> pair in _fields)
					SetFields(pair.Key, pair.Value);
				return _root;
			}

			GameObject Node(JObject json, Transform parent)
			{
				JArray components = json["components"] as JArray ?? new JArray();
				bool ui = components.Any(c => (string)c["type"] == "UnityEngine.RectTransform");
				var go = new GameObject((string)json["name"] ?? "GameObject", ui ? new[] { typeof(RectTransform) } : new Type[0]);
				go.transform.SetParentRaw(parent);
				go.activeSelf = (bool?)json["active"] ?? true;
				go.tag = (string)json["tag"] ?? "Untagged";
				go.layer = (int?)json["layer"] ?? 0;
				foreach (JObject c in components)
				{
					Type type = FindType((string)c["type"]);
					Component component = typeof(Transform).IsAssignableFrom(type) ? go.transform : go.GetComponent(type) ?? go.AddComponent(type);
					Behaviour behaviour = component as Behaviour;
					if (behaviour != null && c["enabled"] != null)
						behaviour.enabledRaw = (bool)c["enabled"];
					if (c["fields"] is JObject)
						_fields.Add(new KeyValuePair<object, JObject>(component, (JObject)c["fields"]));
				}
				foreach (JObject child in json["children"] ?? new JArray())
					Node(child, go.transform);
				return go;
			}

			/// <summary>Sets each named field (public or [SerializeField]) or, failing that, writable property.</summary>
			public void SetFields(object target, JObject fields)
			{
				if (fields == null)
					return;
				foreach (JProperty p in fields.Properties())
				{
					MemberInfo member = FindMember(target.GetType(), p.Name);
					if (member == null)
						throw new InvalidDataException(target.GetType().FullName + " has no field or property " + p.Name);
					FieldInfo field = member as FieldInfo;
					if (field != null)
						field.SetValue(target, Value(p.Value, field.FieldType));
					else
						((PropertyInfo)member).SetValue(target, Value(p.Value, ((PropertyInfo)member).PropertyType));
				}
			}

			static MemberInfo FindMember(Type type, string name)
			{
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				for (Type t = type; t != null; t = t.BaseType)
				{
					FieldInfo f = t.GetField(name, flags);
					if (f != null)
						return f;
				}
				for (Type t = type; t != null; t = t.BaseType)
				{
					PropertyInfo p = t.GetProperty(name, flags);
					if (p != null && p.GetSetMethod(true) != null && p.GetIndexParameters().Length == 0)
						return p;
				}
				return null;
			}

			object Value(JToken token, Type type)
			{
				if (token == null || token.Type == JTokenType.Null)
					return type.IsValueType ? Activator.CreateInstance(type) : null;
				JObject obj = token as JObject;
				if (typeof(Object).IsAssignableFrom(type))
				{
					if (obj == null)
						throw new InvalidDataException("A reference to " + type.Name + " must be {\"ref\": ...} or {\"resource\": ...}");
					if (obj["resource"] != null)
						return _folder.LoadReference((string)obj["resource"], type);
					return Reference((string)obj["ref"], (string)obj["component"], type);
				}
				if (type.IsEnum)
					return token.Type == JTokenType.String ? Enum.Parse(type, (string)token) : Enum.ToObject(type, (long)token);
				JArray array = token as JArray;
				if (array != null)
				{
					float[] n = array.Select(v => v.Type == JTokenType.Integer || v.Type == JTokenType.Float ? (float)v : 0f).ToArray();
					Func<int, float> at = i => i < n.Length ? n[i] : 0f;
					if (type == typeof(Vector2)) return new Vector2(at(0), at(1));
					if (type == typeof(Vector3)) return new Vector3(at(0), at(1), at(2));
					if (type == typeof(Vector4)) return new Vector4(at(0), at(1), at(2), at(3));
					if (type == typeof(Quaternion)) return new Quaternion(at(0), at(1), at(2), n.Length > 3 ? at(3) : 1f);
					if (type == typeof(Rect)) return new Rect(at(0), at(1), at(2), at(3));
					if (type == typeof(Color)) return new Color(at(0), at(1), at(2), n.Length > 3 ? at(3) : 1f);
					if (type == typeof(Color32)) return new Color32((byte)at(0), (byte)at(1), (byte)at(2), n.Length > 3 ? (byte)at(3) : (byte)255);
					if (type.IsArray)
					{
						Type element = type.GetElementType();
						Array result = Array.CreateInstance(element, array.Count);
						for (int i = 0; i < array.Count; i++)
							result.SetValue(Value(array[i], element), i);
						return result;
					}
					if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
					{
						var list = (IList)Activator.CreateInstance(type);
						foreach (JToken item in array)
							list.Add(Value(item, type.GetGenericArguments()[0]));
						return list;
					}
				}
				if (obj != null)
				{
					object instance = Activator.CreateInstance(type, true);
					SetFields(instance, obj);
					return instance;
				}
				return token.ToObject(type);
			}

			object Reference(string refPath, string componentType, Type type)
			{
				Transform t = string.IsNullOrEmpty(refPath) ? _root.transform : _root.transform.Find(refPath);
				if (t == null)
					throw new InvalidDataException("No object " + refPath + " in prefab " + _root.name);
				if (componentType != null)
					return t.gameObject.GetComponent(FindType(componentType));
				if (type == typeof(GameObject) || type == typeof(Object))
					return t.gameObject;
				return t.gameObject.GetComponent(type);
			}
		}
	}
}
