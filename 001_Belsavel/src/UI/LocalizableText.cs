using Belsavel.Core;
using Belsavel.Core.GameContext;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>A label whose text is the app string for LocalizationKey, written into the FontController beside it.</summary>
	[RequireComponent(typeof(FontController))]
	public class LocalizableText : MonoBehaviour
	{
		private string _localizedString;

		public string LocalizationKey { get; set; }

		public void FetchLocalizedString()
		{
			_localizedString = GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey(LocalizationKey);
		}

		public void AssignLocalizedTextOnTextComponent()
		{
			GetComponent<FontController>().text = _localizedString;
		}
	}
}
