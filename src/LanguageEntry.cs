/*
 * Declares the supported languages and a serializable pairing of language and text.
 */
namespace Localization
{
	[System.Serializable]
	public enum LanguageSubset
	{
		English = 10,
		Italian = 21
	}

	[System.Serializable]
	public class LanguageEntry
	{
		public LanguageSubset language;
		public string content;
	}
}
