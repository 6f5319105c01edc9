/*
 * Checks with xUnit how the current language is first chosen, saved and changed, how a
 * translatable string falls back and fills in values, and how a label keeps its Text in step with
 * the language. The constructor runs before each test and clears the prefs file, sets an English
 * UI culture and puts CurrentLanguage's private static fields back by reflection, so no test
 * inherits another's state. NewLabel builds the label that most tests start from.
 */
namespace Localization.Tests
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using UnityEngine;
	using UnityEngine.UI;
	using Xunit;

	/// <summary>
	/// CurrentLanguage is static: the tests share one class, so they run one at a time, and each
	/// starts from empty prefs, an English system and the load undone.
	/// </summary>
	public class LocalizationTests
	{
		public LocalizationTests()
		{
			// PlayerPrefs reloads this file on every call, so deleting it empties the prefs;
			// File.Delete does nothing if the file is absent.
			File.Delete("PlayerPrefs.txt");
			CultureInfo.CurrentUICulture = new CultureInfo("en-US");
			BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
			typeof(CurrentLanguage).GetField("language", flags).SetValue(null, LanguageSubset.English);
			// With languageLoadedOnce false, the next read of Language picks the language again
			// instead of returning the English set above.
			typeof(CurrentLanguage).GetField("languageLoadedOnce", flags).SetValue(null, false);
		}

		/// <summary>
		/// As the editor leaves a label: Reset seeds English from the Text, then Italian is added.
		/// </summary>
		private static TranslatableUiText NewLabel(string english, string italian)
		{
			GameObject gameObject = new GameObject();
			// The Text goes on first because Reset seeds the English entry from it.
			gameObject.AddComponent<Text>().text = english;
			TranslatableUiText label = gameObject.AddComponent<TranslatableUiText>();
			// SendMessage finds Reset by reflection even though it is private.
			label.SendMessage("Reset");
			label.Translatable.languageDatabaseEntry.languageEntries.Add(
				new LanguageEntry { language = LanguageSubset.Italian, content = italian });
			label.Translate();
			return label;
		}

		[Fact]
		public void ChangeLanguageSetsSavesAndRelabelsElseThrows()
		{
			Text text = NewLabel("Play", "Gioca").GetComponent<Text>();
			ChangeLanguageComponent button = new GameObject().AddComponent<ChangeLanguageComponent>();

			button.ChangeLanguage("Italian");

			Assert.Equal(LanguageSubset.Italian, CurrentLanguage.Language);
			Assert.Equal((int)LanguageSubset.Italian, PlayerPrefs.GetInt("language"));
			Assert.Equal("Gioca", text.text);
			// The name must match the enum member's case, so "italian" throws.
			Assert.Throws<ArgumentException>(() => button.ChangeLanguage("italian"));
		}

		[Theory]
		[InlineData("it-IT", LanguageSubset.English, LanguageSubset.English)]
		[InlineData("it-IT", null, LanguageSubset.Italian)]
		[InlineData("de-DE", null, LanguageSubset.English)]
		public void FirstReadPicksSavedElseSystemElseEnglishAndSavesIt(
			string culture, LanguageSubset? saved, LanguageSubset expected)
		{
			// This must come before the first read of Language, since the system language is only
			// consulted then.
			CultureInfo.CurrentUICulture = new CultureInfo(culture);
			if (saved != null)
			{
				PlayerPrefs.SetInt("language", (int)saved);
			}

			Assert.Equal(expected, CurrentLanguage.Language);
			Assert.Equal((int)expected, PlayerPrefs.GetInt("language"));
		}

		[Fact]
		public void TranslatesToTheLanguageElseTheFirstEntryElseEmpty()
		{
			TranslatableString play = NewLabel("Play", "Gioca").Translatable;
			CurrentLanguage.Language = LanguageSubset.Italian;

			Assert.Equal("Gioca", play.GetTranslatedString(LanguageSubset.Italian));
			Assert.Equal("Gioca", play.GetCurrentLaguageString());
			Assert.Equal("Gioca", play.Text);
			Assert.Equal("Play", play.GetDefaultLanguageString());
			// Removing the Italian entry makes the lookup fall back to the first entry, "Play".
			play.languageDatabaseEntry.languageEntries.RemoveAt(1);
			Assert.Equal("Play", play.GetTranslatedString(LanguageSubset.Italian));
			Assert.Equal(string.Empty, new TranslatableString().GetTranslatedString(LanguageSubset.Italian));
			Assert.Equal(string.Empty, new TranslatableString().GetDefaultLanguageString());
		}

		[Fact]
		public void FillsValuesElseGivesBackTheUnformattedText()
		{
			TranslatableString points = NewLabel("{0} points", "{0} punti").Translatable;
			CurrentLanguage.Language = LanguageSubset.Italian;

			Assert.Equal("5 punti", points.GetCurrentLaguageString("5"));
			points.languageDatabaseEntry.languageEntries[1].content = "{0 punti";
			// A malformed format string and, below, too few values both give back the raw text.
			Assert.Equal("{0 punti", points.GetCurrentLaguageString("5"));
			points.languageDatabaseEntry.languageEntries[1].content = "{0} di {1}";
			Assert.Equal("{0} di {1}", points.GetCurrentLaguageString("5"));
		}

		[Fact]
		public void LabelFollowsEachChangeWhileEnabledAndCatchesUpOnEnable()
		{
			TranslatableUiText label = NewLabel("Play", "Gioca");
			Text text = label.GetComponent<Text>();
			CurrentLanguage.Language = LanguageSubset.Italian;
			Assert.Equal("Gioca", text.text);

			label.enabled = false;
			CurrentLanguage.Language = LanguageSubset.English;
			// A disabled label ignores the change, and re-enabling it catches up through OnEnable.
			Assert.Equal("Gioca", text.text);
			label.enabled = true;
			Assert.Equal("Play", text.text);

			label.Translatable = NewLabel("Quit", "Esci").Translatable;
			// Assigning Translatable refreshes the text at once, here in English.
			Assert.Equal("Quit", text.text);
		}

		[Fact]
		public void ResetSeedsOneEnglishEntryWithTheLabelsText()
		{
			TranslatableUiText label = NewLabel("Play", "Gioca");

			// A second Reset replaces all entries with a single English one.
			label.SendMessage("Reset");

			LanguageEntry entry = Assert.Single(label.Translatable.languageDatabaseEntry.languageEntries);
			Assert.Equal(LanguageSubset.English, entry.language);
			Assert.Equal("Play", entry.content);
		}
	}
}
