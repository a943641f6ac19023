using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
	/// <summary>
	/// A label: its text goes to the TextMesh Pro text or the UI Text on the same object.
	/// </summary>
	public class FontController : MonoBehaviour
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
					return;
				}

				var uiText = GetComponent<Text>();
				if (uiText != null)
				{
					uiText.text = value;
				}
			}
		}

		/// <summary>
		/// Sets the text unless the string is null, which keeps the text there is.
		/// </summary>
		public void SetTextIfStringNotNull(string value)
		{
			if (value != null)
			{
				text = value;
			}
		}
	}
}
