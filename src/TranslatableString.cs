namespace Localization
{
	using UnityEngine;

	[System.Serializable]
	public class TranslatableString
	{
		public LanguageDatabaseEntry languageDatabaseEntry = new LanguageDatabaseEntry();

		/// <summary>
		/// The first entry is the fallback, so keep the base-language text first.
		/// </summary>
		public string GetDefaultLanguageString()
		{
			if (languageDatabaseEntry.languageEntries.Count > 0)
				return languageDatabaseEntry.languageEntries[0].content; // By default a string should have the text in the first language

			return string.Empty;
		}

		/// <summary>
		/// Returns the first entry matching the language, else the first entry, else empty.
		/// </summary>
		public string GetTranslatedString(LanguageSubset language)
		{
			// apply language
			foreach (LanguageEntry languageEntry in languageDatabaseEntry.languageEntries)
			{
				if (language == languageEntry.language)
				{
					return languageEntry.content;
				}
			}

			if (languageDatabaseEntry.languageEntries.Count > 0)
				return languageDatabaseEntry.languageEntries[0].content; // By default a string should have the text in the first language

			return string.Empty;
		}

		/// <summary>
		/// Placeholders like {0} take args in order; a malformed format or too few values logs the
		/// error and returns the unformatted text.
		/// </summary>
		public string GetTranslatedString(LanguageSubset language, params string[] args)
		{
			string translatedString = GetTranslatedString(language);
			if (args != null)
			{
				try
				{
					translatedString = string.Format(translatedString, args);
				}
				catch (System.FormatException exception)
				{
					Debug.LogError(exception.Message);
					return translatedString;
				}
			}

			return translatedString;
		}

		public string GetCurrentLaguageString()
		{
			return GetTranslatedString(CurrentLanguage.Language);
		}

		public string GetCurrentLaguageString(params string[] args)
		{
			return GetTranslatedString(CurrentLanguage.Language, args);
		}

		/// <summary>
		/// Same as GetCurrentLaguageString(), for property-style use.
		/// </summary>
		public string Text
		{
			get
			{
				return GetTranslatedString(CurrentLanguage.Language);
			}
		}
	}
}
