/*
 * Builds a BugReport panel by hand, with its toggles, input field, toast and buttons, and checks
 * what submitting and copying do. Analytics events are caught from the log: a report goes out as a
 * debug GameAnalytics error message carrying the scenario, description and hardware blocks. After
 * a submit the toast shows, then hides again within 2.1 seconds, and reopening the panel clears
 * its toggles and text. The copy button puts only the hardware block on the clipboard and hides
 * its label for a while without sending another event.
 */
using System.Collections.Generic;
using InHouse.UILibrary.Runtime.OnOff;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.DevTools
{
    public class BugReportTests
    {
        [Fact]
        public void SubmitSendsOneAnalyticsEventAndShowsTheToastCopyPutsTheSpecOnTheClipboard()
        {
            Host.Boot();
            var events = new List<string>();
            Application.LogCallback onLog = (message, stack, type) =>
            {
                // Only messages with the analytics prefix are kept, so other log lines never
                // change the counts.
                if (message.StartsWith("GameAnalytics error event (Debug): "))
                    events.Add(message);
            };
            Application.logMessageReceived += onLog;

            // The report panel as the scene holds it: inactive until opened.
            var root = new GameObject("BugReport");
            root.SetActive(false);
            new GameObject("Panel").transform.SetParent(root.transform);
            var toast = new GameObject("Toast");
            Toggle Box(string name) => new GameObject(name).AddComponent<Toggle>();
            Toggle noCleaning = Box("NoCleaning"), etc = Box("Etc");
            var input = new GameObject("Input").AddComponent<TMP_InputField>();
            var submit = new GameObject("Submit").AddComponent<Button>();
            var copy = new GameObject("Copy").AddComponent<Button>();
            var copyLabel = new GameObject("CopyLabel");
            // The label is reached only through this OnOffGameObject's targets on the copy button.
            copy.gameObject.AddComponent<OnOffGameObject>().With("targets", new List<GameObject> { copyLabel });
            root.AddComponent<BugReport>()
                .With("toastMessage", toast).With("noInitSettingToggle", Box("NoInit")).With("noCleaningToggle", noCleaning)
                .With("noProgressionToggle", Box("NoProgression")).With("noCompleteToggle", Box("NoComplete"))
                .With("etcToggle", etc).With("inputField", input).With("exitButton", new GameObject("Exit").AddComponent<Button>())
                .With("hardwareSpecCopyButton", copy).With("submitButton", submit);
            root.SetActive(true);
            Engine.Frame();
            Assert.False(toast.activeSelf);

            noCleaning.isOn = true;
            etc.isOn = true;
            input.text = "The brush stops cleaning.";
            Host.Click(submit.gameObject);

            // The hardware block holds the operating system, the graphics API and the graphics
            // device name, each ending in a newline.
            string spec = SystemInfo.operatingSystem + "\n" + SystemInfo.graphicsDeviceType + "\n" + SystemInfo.graphicsDeviceName + "\n";
            Assert.Single(events);
            // Two ticked toggles appear in the scenario as their labels joined by " | ". Lf turns
            // CRLF into LF, so the checks hold for either line ending.
            Assert.Contains("[Bug Report]\n======== Scenario ========\n[No Cleaning] | [ETC]\n", Lf(events[0]));
            Assert.Contains("======== Description ========\nThe brush stops cleaning.\n", Lf(events[0]));
            Assert.Contains("======== Hardware Spec ========\n" + spec, Lf(events[0]));
            Assert.Contains("Support ComputeShader: False", events[0]);
            Assert.True(toast.activeSelf);
            Engine.RunSeconds(2.1f);
            Assert.False(toast.activeSelf);

            // Reopened, the report is reset; submitted empty it still goes out, scenario "None".
            root.SetActive(false);
            root.SetActive(true);
            Assert.False(etc.isOn);
            Assert.Equal("", input.text);
            Host.Click(submit.gameObject);
            Assert.Equal(2, events.Count);
            Assert.Contains("======== Scenario ========\nNone\n\n======== Description ========\n\n", Lf(events[1]));
            Assert.True(toast.activeSelf);

            // Copy puts the hardware block alone on the clipboard and hides the label for 2 s.
            Host.Click(copy.gameObject);
            Assert.StartsWith(spec, Lf(GUIUtility.systemCopyBuffer));
            Assert.DoesNotContain("Scenario", GUIUtility.systemCopyBuffer);
            Assert.False(copyLabel.activeSelf);
            Engine.RunSeconds(2.1f);
            Assert.True(copyLabel.activeSelf);
            // Copying sends no event, so the count is still the two from the submits.
            Assert.Equal(2, events.Count);
            // The log handler is removed so later tests do not collect into this list.
            Application.logMessageReceived -= onLog;
            Assert.Empty(Host.Problems);
        }

        private static string Lf(string text) => text.Replace("\r\n", "\n");
    }
}
