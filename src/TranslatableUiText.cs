/*
 * Keeps the sibling UI Text showing a translatable string in the current language. It translates
 * when enabled or when Translatable is assigned. While enabled, it listens to
 * CurrentLanguage.Changed so it can retranslate. Reset seeds an English entry from the Text's
 * existing content.
 */
namespace Localization
{
	using UnityEngine;
	using UnityEngine.UI;

	[RequireComponent(typeof(Text))]
	public class TranslatableUiText : MonoBehaviour
	{
		[SerializeField]
		private TranslatableString translatable;
		private Text textComponent;

		private Text TextComponent
		{
			get
			{
				// The Text is looked up once and then cached.
				if (this.textComponent == null)
					this.textComponent = GetComponent<Text>();

				return this.textComponent;
			}
		}

		public TranslatableString Translatable
		{
			get
			{
				return translatable;
			}
			set
			{
				translatable = value;
				Translate();
			}
		}

		private void OnEnable()
		{
			CurrentLanguage.Changed += CurrentLanguage_Changed;
			Translate();
		}

		private void OnDisable()
		{
			// Unsubscribing stops the static event from holding this component and updating it
			// after it is disabled.
			CurrentLanguage.Changed -= CurrentLanguage_Changed;
		}

		private void CurrentLanguage_Changed(LanguageSubset language)
		{
			if (translatable != null)
			{
				TextComponent.text = translatable.GetTranslatedString(language);
			}
		}

		public void Translate()
		{
			if (translatable != null)
			{
				TextComponent.text = translatable.GetTranslatedString(CurrentLanguage.Language);
			}
		}

		private void Reset()
		{
			// Reset translatable
			translatable = new TranslatableString();
			translatable.languageDatabaseEntry.languageEntries.Add(new LanguageEntry
			{
				language = LanguageSubset.English,
				content = TextComponent.text
			});
		}
	}
}
