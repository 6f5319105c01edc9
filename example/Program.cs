namespace Localization
{
	using System;
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Plays Unity's part for a scene with a translated label and a language button: the first
	/// argument is the label's English text, the second its Italian one, and each further one a
	/// language name, passed as a button's OnClick would pass it.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			GameObject label = new GameObject();
			Text text = label.AddComponent<Text>();
			text.text = args[0];
			TranslatableUiText translatableUiText = label.AddComponent<TranslatableUiText>();
			translatableUiText.SendMessage("Reset");
			translatableUiText.Translatable.languageDatabaseEntry.languageEntries.Add(
				new LanguageEntry { language = LanguageSubset.Italian, content = args[1] });
			translatableUiText.Translate();
			Print(text);

			ChangeLanguageComponent button = new GameObject().AddComponent<ChangeLanguageComponent>();
			for (int i = 2; i < args.Length; i++)
			{
				try
				{
					button.ChangeLanguage(args[i]);
				}
				catch (Exception exception)
				{
					Debug.LogError(exception.Message);
				}

				Print(text);
			}
		}

		private static void Print(Text text)
		{
			Console.WriteLine(CurrentLanguage.Language + ": " + text.text);
		}
	}
}
