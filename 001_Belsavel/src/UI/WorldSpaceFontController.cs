using TMPro;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// A label drawn in the world (on a card) rather than on a canvas: its text goes to the
	/// TextMesh Pro text on the same object.
	/// </summary>
	public class WorldSpaceFontController : MonoBehaviour
	{
		private string _text;

		public string text
		{
			get { return _text; }
			set
			{
				_text = value;
				var tmpText = GetComponent<TMP_Text>();
				if (tmpText != null)
				{
					tmpText.text = value;
				}
			}
		}
	}
}
