/*
 * Parses a language name into LanguageSubset and assigns it; unknown names throw.
 */
namespace Localization
{
	using UnityEngine;

	public class ChangeLanguageComponent : MonoBehaviour
	{
		public void ChangeLanguage(string language)
		{
			CurrentLanguage.Language =
				(LanguageSubset)System.Enum.Parse(typeof(LanguageSubset), language);
		}
	}
}
