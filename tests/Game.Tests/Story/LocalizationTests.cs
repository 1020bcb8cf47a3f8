/*
 * Starts LocalizationManager with the Steam language set to koreana and checks that Korean is
 * chosen. Lookups must fill texts, leave the [0] placeholder for callers to replace, return empty
 * entries as empty and return unknown keys unchanged. ChangeLanguage must then switch to English,
 * refresh LocalizedText and save the choice.
 */
using System.IO;
using Localization;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Story
{
    public class LocalizationTests
    {
        [Fact]
        public void SteamPicksTheFirstLanguageAndChangeLanguageSwitchesTextsAndSavesIt()
        {
            Host.Boot();
            SteamClient.Language = "koreana";
            try
            {
                var manager = StoryScene.Localization();
                var label = StoryScene.Text("Label").gameObject;
                // The object stays inactive while LocalizedText is added, so Unity runs that
                // component's Awake and OnEnable only after its key is set.
                label.SetActive(false);
                label.AddComponent<LocalizedText>().With("key", "diary_next");
                label.SetActive(true);
                var changer = new GameObject("ChangeLanguage").AddComponent<ChangeLanguage>();
                int changes = 0;
                manager.OnLanguageChanged.AddListener(() => changes++);
                Engine.Frame();

                Assert.Equal(LanguageType.KoKR, manager.CurrentLanguage);
                Assert.Equal("다음", label.GetComponent<LocalizedText>().TMP.text);
                Assert.Equal("3장 완료", manager.GetString("diary_completeChapter").Replace("[0]", "3"));
                Assert.Equal("", manager.GetString("dialogue_name_me"));
                Assert.Equal("日本語", manager.GetString("option_languageSelect", LanguageType.JaJP));
                Assert.Equal("no_such_key", manager.GetString("no_such_key"));

                changer.PressNextButton();

                // The listener was added before the first frame, so the count of two covers
                // everything raised since then, including this press.
                Assert.Equal(2, changes);
                Assert.Equal("Next", label.GetComponent<LocalizedText>().TMP.text);
                Assert.Equal("Chapter 3 complete", manager.GetString("diary_completeChapter").Replace("[0]", "3"));
                string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "SaveData.json"));
                Assert.Equal(LanguageType.EnUS, JsonUtility.FromJson<SaveData>(saved).OptionData.LanguageType);
                Assert.Empty(Host.Problems);
            }
            finally
            {
                // The Steam language is global and is reset even when an assertion fails.
                SteamClient.Language = null;
            }
        }
    }
}
