/*
 * Loads translation tables from text assets in Awake, then in Start picks a language from the
 * saved options or the Steam client language and resolves keys to text in that language. A lookup
 * returns the key itself when the key is missing or has no text for the language. Lookups expand
 * brace placeholders and turn a marker value into an empty string. Changing the language writes it
 * to save data and raises OnLanguageChanged.
 */
using UnityEngine;

using Steamworks;

using System;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.Assertions;

namespace Localization
{
	public class LocalizationManager : MonoSingleton_Destroy<LocalizationManager>
	{
		[SerializeField]
		private List<TextAsset> CSVList;

		public LanguageType CurrentLanguage;

		[SerializeField]
		private SerializableDictionary<string, LanguageText> translations;

		[SerializeField]
		private List<LanguageType> language;

		private UnityEvent onLanguageChanged = new UnityEvent();
		public UnityEvent OnLanguageChanged { get => onLanguageChanged; }

		public IReadOnlyList<LanguageType> Languages => language;

		private void Awake()
		{
			// Filled in Awake so the table exists before any Start runs, including this object's
			// own language setup; until then lookups return empty strings.
			translations = TSVScriptParser.TranslationsFromCSV(CSVList);
        }

        private void Start()
		{
			Initialize();
		}

		private void Initialize()
		{
			LanguageType language = SaveSystem.CurSaveData.OptionData.LanguageType;
			// None means no language was ever chosen, so the Steam client language is used and
			// then saved through SetLanguage.
			if (language == LanguageType.None)
			{
				LoadSteamLanguage();
				SetLanguage(CurrentLanguage);
			}
			else
			{
				SetLanguage(language);
			}
		}

		public string GetString(string key)
		{
			string line = GetTextAsTargetLanguage(key, CurrentLanguage);
			// A result equal to the key means the key is missing or empty for this language, and
			// the key itself is shown.
			if (line == key)
			{
				line = line = GetTextAsTargetLanguage(key, CurrentLanguage);
				if (line == key)
					return key;
				else
					return line;
			}

			// The marker lets a table entry be deliberately blank, since an empty cell would
			// otherwise fall back to the key.
			if(line == "%%EMPTY%%")
			{
				return "";
			}

			return line;
		}

		public string GetString(string key, LanguageType languageType)
		{
			string line = GetTextAsTargetLanguage(key, languageType);
			// Text missing in the requested language falls back to the current language.
			if (line == key)
			{
				line = GetTextAsTargetLanguage(key, CurrentLanguage);
			}

			if (line == "%%EMPTY%%")
			{
				return "";
			}

			return line;
		}

		public bool Exist(string key)
		{
			return translations.ContainsKey(key);
        }

		public void SetLanguage(LanguageType language)
		{
			SaveSystem.CurSaveData.OptionData.SetLanguage(language);
			CurrentLanguage = language;
			// Listeners use this event to refresh their displayed text.
			onLanguageChanged.Invoke();
		}

		private string GetTextAsTargetLanguage(string key, LanguageType targetLanguage)
		{
			string value = GetTextAsTargetLanguage0(key, targetLanguage);
			// Repeats until no brace group remains, so text inserted by a placeholder is expanded
			// too; for example, "{gold, 5}" looks up "gold", and if that text is "{0} coins" the
			// result is "5 coins".
			while (paramRegex.IsMatch(value))
			{
				foreach (Match match in paramRegex.Matches(value))
				{
					// The first comma-separated item is a key and the rest are format arguments.
					string[] param = match.Groups["param"].Value.Split(',').Select(x => x.Trim()).ToArray();
					var noteVal = GetTextAsTargetLanguage0(param.First(), targetLanguage);
					if (2 <= param.Length)
						noteVal = string.Format(noteVal, param.Skip(1).ToArray());

					value = value.Replace(match.Value, noteVal);
				}
			}

			// 공백 회피
			value = value.Replace("\\u00A0", "\u00A0");

            return value;
		}

		private void LoadSteamLanguage()
		{
			string steamLanguage = SteamApps.GetCurrentGameLanguage();
			Debug.Log($"Steam Language: {steamLanguage}");

			LanguageType ret;

            // Steam API language names map to LanguageType values, and any unlisted name becomes
            // EnUS.
            switch (steamLanguage)
            {
                case "koreana":
                    ret = LanguageType.KoKR;
                    break;
                case "english":
                    ret = LanguageType.EnUS;
                    break;
                case "japanese":
                    ret = LanguageType.JaJP;
                    break;
                case "german":
                    ret = LanguageType.DeDE;
                    break;
				case "brazilian":
					ret = LanguageType.PtPT;
					break;
				case "turkish":
					ret = LanguageType.TrTR;
					break;
				case "polish":
					ret = LanguageType.PlPL;
					break;
				case "schinese":
					ret = LanguageType.ZhCN;
					break;
				case "tchinese":
					ret = LanguageType.ZhTW;
					break;
				case "latam":
					ret = LanguageType.EsLA;
					break;
				case "russian":
					ret = LanguageType.RuRU;
					break;

				default:
					ret = LanguageType.EnUS;
					break;
            }

			// Only sets the field; Initialize then calls SetLanguage to save it and notify
			// listeners.
			CurrentLanguage = ret;
        }

		private string GetTextAsTargetLanguage0(string key, LanguageType targetLanguage)
		{
			key = key.Trim();
			if (string.IsNullOrEmpty(key)) return string.Empty;
			if (translations == null) return string.Empty;

			if (translations.TryGetValue(key, out LanguageText languageText))
			{
				var text = languageText.GetTextWithLang(targetLanguage);
				// Empty text for the language is treated like a missing key.
				if (text == string.Empty) return key;
				return text;
			}

			return key;
		}

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        private static void InitStatic()
        {
			shuttingDown = false;
		}

		/// <summary>
		/// Matches only innermost brace groups, because the group contents exclude braces.
		/// </summary>
		static readonly Regex paramRegex = new Regex(@"\{(?<param>[^\{\}]+)\}");
	}
}
