/*
 * Holds the shared current language, loaded lazily on first read from PlayerPrefs or else matched
 * from the system language, with English as the fallback. Setting it saves the value and raises
 * Changed.
 */
namespace Localization
{
	using System;
	using UnityEngine;

	public static class CurrentLanguage
	{
		private static LanguageSubset language = LanguageSubset.English;
		private static bool languageLoadedOnce = false;

		public static LanguageSubset Language
		{
			get
			{
				if (!languageLoadedOnce)
				{
					if (PlayerPrefs.HasKey("language"))
					{
						language = (LanguageSubset)PlayerPrefs.GetInt("language");
					}
					else
					{
						// Get System language
						SystemLanguage systemLanguage = Application.systemLanguage;
						LanguageSubset[] possibleLanguages = (LanguageSubset[])Enum.GetValues(typeof(LanguageSubset));
						foreach (LanguageSubset lang in possibleLanguages)
						{
							// Matches by integer value, so a system language with value 21 selects
							// Italian, and no match keeps English.
							if ((int)lang == (int)systemLanguage)
							{
								language = lang;
								break;
							}
						}

						// Set the correct system language the first time the game runs
						Language = language;
					}

					languageLoadedOnce = true;
				}

				return language;
			}
			set
			{
				language = value;

				PlayerPrefs.SetInt("language", (int)value);

				Changed(value);
			}
		}

		public static event Action<LanguageSubset> Changed = delegate { };
	}
}
