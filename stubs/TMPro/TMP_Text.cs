// Stand-in for TextMeshPro (the TMPro package): TMP_Text and its UI and world-space forms. Nothing
// is drawn; they hold their text and colour (colour and enabled come from UnityEngine.UI.Graphic).
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
	public abstract partial class TMP_Text : MaskableGraphic
	{
		[SerializeField] protected string m_text = "";

		public virtual string text
		{
			get { return m_text; }
			set { m_text = value ?? ""; }
		}
	}

	public partial class TextMeshProUGUI : TMP_Text
	{
	}

	public partial class TextMeshPro : TMP_Text
	{
	}
}
