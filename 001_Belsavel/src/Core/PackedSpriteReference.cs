/*
 * Serves sprites by name from a serialized array, indexed into a dictionary in Awake.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.Core
{
	public class PackedSpriteReference : MonoBehaviour
	{
		[SerializeField]
		[ReadOnly]
		private Sprite[] _sprites;

		/// <summary>
		/// Empty until Awake runs, so lookups made before then return null.
		/// </summary>
		private Dictionary<string, Sprite> _spriteDictionary = new Dictionary<string, Sprite>();

		#region Unity

		void Awake()
		{
			if (_sprites == null) {
				return;
			}

			for (int i = 0; i < _sprites.Length; i++) {
				Sprite curSprite = _sprites [i];
				if (curSprite == null) {
					continue;
				}

				// On duplicate names the first sprite in the array wins.
				if (_spriteDictionary.ContainsKey (curSprite.name)) {
					continue;
				}

				_spriteDictionary.Add(curSprite.name, curSprite);
			}
		}

		#endregion

		public Sprite GetPackedSpriteReference(string spriteName)
		{
			Sprite requestedSprite = null;

			// Matches the sprite's exact, case-sensitive name.
			_spriteDictionary.TryGetValue (spriteName, out requestedSprite);

			return requestedSprite;
		}
	}
}
