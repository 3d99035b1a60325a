/*
 * Tests that the settings window saves changes only through its OK handler, that the custom HTML
 * form corrects a placement range, and that the unlock check refuses a code. Each test snapshots
 * every user setting with KeepSettings and restores it in finally, so no test leaves changed
 * settings for the next one. The window tests change every control with ChangeEverything and
 * capture the controls with Shown. They then reload Settings.Default and compare the capture with
 * a newly opened window. Private click handlers are called through reflection with a null sender.
 */
using System.Configuration;
using System.Reflection;
using FortniteReplayAnalyze;
using FortniteReplayAnalyze.Properties;

namespace FNReplayAnalyze.Tests
{
    public class SettingsTests : TestBase
    {
        /// <summary>
        /// Each name must match exactly one control in FormSettings, because Find uses Single; a
        /// missing or repeated name throws.
        /// </summary>
        static readonly string[] CheckBoxes =
        {
            "cBoxDisplayPlatform", "cBoxAutoOpenHtml", "cBoxPlayerKills", "cBoxDisplayDefeat", "cBoxAnonymous",
            "cBoxClipPlayerName", "cBoxDisplayPlayPath", "cBoxMapDispStorm", "cBoxMapDispDefeatPoint", "cBoxMapDefeatPlayer",
            "cBoxMatchResultInMap", "cBoxDeathLocationsInMap", "cBoxBusPath", "cBoxLandingOther", "cBoxPlayerLeft",
            "cBoxBotBackground", "cBoxDescent", "cBoxSupplyDrops", "cBoxRecoverPlacement2", "cBoxNeverDispRecover",
        };

        /// <summary>
        /// ChangeEverything checks each of these, which moves its group's selection; Shown reads
        /// them back so that the group change is compared.
        /// </summary>
        static readonly string[] OtherRadios = { "radioBtnTeamKillsiInFile", "radioHtmlOnly", "radioColorLight", "rBLayoutDefeatLeft" };

        /// <summary>Puts every setting back as it was (and saved) when called.</summary>
        static Action KeepSettings()
        {
            var s = Settings.Default;
            // The values are read before the test changes anything, keyed by setting name, so the
            // returned action writes them back over whatever the test saved.
            var saved = s.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => s[p.Name]);
            return () =>
            {
                foreach (var kv in saved) s[kv.Key] = kv.Value;
                // Save is needed because the tests read settings back from the store with Reload,
                // not from memory.
                s.Save();
            };
        }

        static FormSettings OpenSettings()
        {
            var form = new FormSettings();
            form.Show();   // runs FormSettings_Load
            return form;
        }

        /// <summary>What the window shows: every check box, the non-default radio buttons, title, map file, sliders.</summary>
        static string[] Shown(FormSettings form)
        {
            // The order is fixed so the two arrays compare entry by entry: 20 check boxes and 4
            // radio buttons as "True"/"False", then 2 texts, then 2 slider values, 28 strings in
            // all.
            return CheckBoxes.Select(n => Find<CheckBox>(form, n).Checked)
                .Concat(OtherRadios.Select(n => Find<RadioButton>(form, n).Checked)).Select(b => b.ToString())
                .Concat(new[] { "tBoxHtmlTitle", "tBoxMapImagePath" }.Select(n => Find<TextBox>(form, n).Text))
                .Concat(new[] { "trBarNearly", "trBarElimPhase" }.Select(n => Find<TrackBar>(form, n).Value.ToString()))
                .ToArray();
        }

        /// <summary>Flips every check box, picks the other radio buttons, types a title and a map file, moves both sliders.</summary>
        static void ChangeEverything(FormSettings form)
        {
            // XOR with true inverts each box, so every one differs from its loaded value, whatever
            // that was.
            foreach (string n in CheckBoxes) Find<CheckBox>(form, n).Checked ^= true;
            foreach (string n in OtherRadios) Find<RadioButton>(form, n).Checked = true;
            Find<TextBox>(form, "tBoxHtmlTitle").Text = "週末カスタム";
            Find<TextBox>(form, "tBoxMapImagePath").Text = "/tmp/map.png";
            // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so 12
            // and 13 must fit both sliders' ranges.
            Find<TrackBar>(form, "trBarNearly").Value = 12;
            Find<TrackBar>(form, "trBarElimPhase").Value = 13;
        }

        [Fact]
        public void SettingsStoredWithOkAreShownByTheNextSettingsWindow()
        {
            var restore = KeepSettings();
            try
            {
                string[] changed;
                using (var form = OpenSettings())
                {
                    ChangeEverything(form);
                    changed = Shown(form);
                    typeof(FormSettings).GetMethod("btnSettingsOK_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, EventArgs.Empty });
                }
                // Reload drops the in-memory values and reads the stored ones, so the second
                // window sees only what the OK handler saved.
                Settings.Default.Reload();   // as the next run reads them

                using (var form = OpenSettings())
                {
                    Assert.Equal(changed, Shown(form));
                }
            }
            finally
            {
                restore();
            }
        }

        [Fact]
        public void ClosingSettingsWithoutOkStoresNothing()
        {
            var restore = KeepSettings();
            try
            {
                string[] before;
                using (var form = OpenSettings())
                {
                    before = Shown(form);
                    ChangeEverything(form);
                    // The window is closed without OK, so the store should still hold the values
                    // captured before the changes.
                    form.Close();
                }
                Settings.Default.Reload();

                using (var form = OpenSettings())
                {
                    Assert.Equal(before, Shown(form));
                }
            }
            finally
            {
                restore();
            }
        }

        [Theory]
        [InlineData("abc", "xyz", 1, 100)]    // not numbers: the whole range
        [InlineData("0", "500", 1, 100)]      // below 1, above 100
        [InlineData("150", "200", 100, 100)]  // start above 100
        [InlineData("30", "10", 30, 30)]      // end before start
        public void CustomHtmlPlacementRangeIsCorrected(string start, string end, int expectedStart, int expectedEnd)
        {
            var restore = KeepSettings();
            try
            {
                using var form = new FormCustomOutputHtml();
                form.Show();
                Find<TextBox>(form, "tBoxRangeStart").Text = start;
                Find<TextBox>(form, "tBoxRangeEnd").Text = end;
                typeof(FormCustomOutputHtml).GetMethod("btnOutput_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });

                // The corrected range is read from form.options after the handler runs; for
                // example, "30" and "10" give (30, 30), because the end is raised to the start.
                Assert.Equal((expectedStart, expectedEnd), (form.options.PlacementRangeStart, form.options.PlacementRangeEnd));
            }
            finally
            {
                restore();
            }
        }

        [Fact]
        public void UnlockCheckRefusesACode()
        {
            var restore = KeepSettings();
            try
            {
                // The code is stored in the settings, and KeepSettings puts the earlier value back
                // afterwards.
                OptionManager.setEnhancedFunctionCode("ABCD-EFGH-1234-5678");
                Assert.False(OptionManager.isEnhancedUser());
                Assert.False(OptionManager.isPowerUser());
            }
            finally
            {
                restore();
            }
        }
    }
}
