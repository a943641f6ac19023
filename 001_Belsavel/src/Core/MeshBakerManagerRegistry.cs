/*
 * Maps string keys to MeshBakerManager instances. The map is rebuilt at Awake from two parallel
 * serialized arrays, and a default manager is returned for empty or unknown keys.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
	[Serializable]
	public class MeshBakerManagerDict : SerializableDictionary<string, MeshBakerManager> {}

	public class MeshBakerManagerRegistry : Singleton<MeshBakerManagerRegistry>
	{
		[SerializeField]
		private MeshBakerManagerDict _meshBakerManagerDictionary;
		
		[SerializeField]
		private MeshBakerManager _defaultManager;

		//Used to serialize the dictionary.
		[SerializeField]
		private string[] _meshBakerManagerKeys = new string[0];
		[SerializeField]
		private MeshBakerManager[] _meshBakerManagerValues = new MeshBakerManager[0];
		
		private void Awake()
		{
			_meshBakerManagerDictionary = new MeshBakerManagerDict();
			var count = _meshBakerManagerKeys.Length;
			// Arrays of different lengths are paired only up to the shorter one: 3 keys and 2
			// values give 2 entries.
			if (_meshBakerManagerKeys.Length != _meshBakerManagerValues.Length)
				count = Math.Min(_meshBakerManagerKeys.Length, _meshBakerManagerValues.Length);

			for (var i = 0; i < count; i++)
				_meshBakerManagerDictionary.Add(_meshBakerManagerKeys[i], _meshBakerManagerValues[i]);
			
			// With no entries, any MeshBakerManager in the scene becomes the default; otherwise an
			// unassigned default takes the first enumerated value.
			if (_meshBakerManagerDictionary == null || _meshBakerManagerDictionary.Values.Count == 0) {
				_defaultManager = FindObjectOfType<MeshBakerManager>();
			} else if (_defaultManager == null) {
				var enumerator = _meshBakerManagerDictionary.Values.GetEnumerator();
				if (enumerator.MoveNext())
					_defaultManager = enumerator.Current;
			}
		}

		public MeshBakerManager GetMeshBakerManager(string key = null)
		{
			if (string.IsNullOrEmpty(key))
			{
				return _defaultManager;
			}
			
			// Keys that are not in the map also fall back to the default manager.
			return _meshBakerManagerDictionary.GetValueOrDefault(key, _defaultManager);
		}
	}
}
