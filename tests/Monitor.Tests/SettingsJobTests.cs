using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor.Forms;
using VALVOBEX.NorbeRix.Monitor.Utils;
using Xunit;

namespace Monitor.Tests
{
    using static ProgramHarness;

    /// <summary>The program's settings jobs, each as a user runs it from MainForm on the stand-in cameras.</summary>
    public class SettingsJobTests
    {
        /// <summary>Runs a menu action of the main window; while its dialog is open, the user's part acts on it.</summary>
        static void WithDialog<T>(Action open, Action<T> user) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                user(dialog);
            };
            timer.Start();
            open();
            timer.Stop();
        }

        [Fact]
        public void OptionsListTheInstalledLanguagesAndKeepTheUsersChoices()
        {
            OnUiThread(() =>
            {
                MainForm form = MainForm();
                string[] languages = null;
                WithDialog<UserSettingsForm>(() => Call(form, "OpenUserSettingsForm"), dialog =>
                {
                    ComboBox list = Find<ComboBox>(dialog, "cboLanguage");
                    languages = list.Items.Cast<MainForm.Languages>().Select(l => l.Name).ToArray();
                    Find<CheckBox>(dialog, "chkMoveAnalysis").Checked = true;
                    Find<NumericUpDown>(dialog, "numPingTimeout").Value = 900;
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                Assert.Equal(new[] { "en" }, languages);
                Assert.Equal(new object[] { true, 900 }, new object[] { UserSettings.MoveAnalysisWhenClicking, UserSettings.PingTimeout });
            });
        }
    }
}
