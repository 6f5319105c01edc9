/*
 * A serializable record that pairs a key with its per-language texts.
 */
namespace Localization
{
	using System.Collections.Generic;

	[System.Serializable]
	public class LanguageDatabaseEntry
	{
		public string key;
		public List<LanguageEntry> languageEntries = new List<LanguageEntry>();
	}
}
