/*
 * Drives the WinForms dialogs in memory against Module1's static store, without a user. Each test
 * constructs a dialog, shows it, finds its controls by name, changes their values and closes it.
 * It then checks the bytes the dialog wrote, or reopens the dialog to see them loaded back.
 * Store.Clear starts each store-based test from zeros. HardwareVersion.Current and
 * Module1.gsmTrackingWarned are static and stay changed for later tests.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VCPLibrary;
using Xunit;

namespace VCP.Tests
{
    public unsafe class DialogTests
    {
        /// <summary>
        /// Searches child containers too and takes the first match. A missing name throws
        /// IndexOutOfRangeException, and a control of another type throws InvalidCastException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void CustomIgnitionLoadsAndStoresTheProfile()
        {
            Store.Clear();
            byte* prof = Store.Profile(2);
            // Profile 2 is selected, so the dialog must load from and store into Store.Profile(2)
            // only.
            Module1.profile_for_config = Module1.profiles + 1;
            *(ushort*)(prof + 2004) = 1 + 32 + 1024;
            *(ushort*)(prof + 2006) = 12000;
            prof[2014] = 0;

            using (CustomIgnition dialog = new CustomIgnition(3))
            {
                dialog.Show();
                Assert.True(Find<CheckBox>(dialog, "checkBox_DIN1").Checked);
                Assert.True(Find<CheckBox>(dialog, "checkBox_PowerSupply").Checked);
                Assert.True(Find<RadioButton>(dialog, "rbOR").Checked);
                Assert.Equal(12000, Find<NumericUpDown>(dialog, "numericUpDown_PowerSupply").Value);
                Assert.True(Find<NumericUpDown>(dialog, "numericUpDown_PowerSupply").Enabled);
                // Byte 2014 holds 0, yet the GPS speed box shows 5.
                Assert.Equal(5, Find<NumericUpDown>(dialog, "numericUpDown_GPSSpeed").Value);

                Find<CheckBox>(dialog, "checkBox_DIN1").Checked = false;
                Find<CheckBox>(dialog, "checkBox_RPM").Checked = true;
                Find<CheckBox>(dialog, "checkBox_WheelSpeed").Checked = true;
                Find<RadioButton>(dialog, "rbAND").Checked = true;
                Find<NumericUpDown>(dialog, "numericUpDown_RPM").Value = 1500;
                Find<NumericUpDown>(dialog, "numericUpDown_WheelSpeed").Value = 30;
                Find<NumericUpDown>(dialog, "numericUpDown_GPSSpeed").Value = 20;
                // The asserts below run only after Close, so the dialog must write the profile
                // back when it closes.
                dialog.Close();
            }

            // Clearing DIN1 drops 1 and choosing AND drops 1024, which leaves 32. Checking RPM and
            // wheel speed adds 64 and 128, giving 224.
            Assert.Equal(32 + 64 + 128, *(ushort*)(prof + 2004));
            // RPM is stored times 8 (1500 becomes 12000) and wheel speed times 256 (30 becomes
            // 7680). GPS speed is stored as is, in one byte.
            Assert.Equal(1500 * 8, *(ushort*)(prof + 2008));
            Assert.Equal(30 * 256, *(ushort*)(prof + 2010));
            Assert.Equal(20, prof[2014]);
            // Profile 1 stays at zero, which shows that only the selected profile was written.
            Assert.Equal(0, *(ushort*)(Store.Profile(1) + 2004));
        }

        [Fact]
        public void CustomIgnitionWarningFollowsTheHardware()
        {
            Store.Clear();
            using (CustomIgnition dialog = new CustomIgnition(0))
            {
                dialog.Show();
                // With nothing ticked there is no warning.
                Assert.Equal(CustomIgnition.Warning.None, dialog.CurrentWarning);

                HardwareVersion.Current = new HardwareVersion(HW.VCPU_2);
                Find<CheckBox>(dialog, "checkBox_GPSSpeed").Checked = true;
                // On VCPU_2, which has a normal sleep mode, GPS speed alone gives Sleep. Adding
                // RPM raises the warning to DeepSleep.
                Assert.Equal(CustomIgnition.Warning.Sleep, dialog.CurrentWarning);
                Assert.True(Find<Label>(dialog, "label_SleepMode").Visible);
                Find<CheckBox>(dialog, "checkBox_RPM").Checked = true;
                Assert.Equal(CustomIgnition.Warning.DeepSleep, dialog.CurrentWarning);
                Find<CheckBox>(dialog, "checkBox_RPM").Checked = false;

                // Each hardware switch is followed by a checkbox change before the warning is
                // read. On VCPN_0, which has no normal sleep mode, CAN ignition gives DeepSleep,
                // showing only the deep-sleep label.
                HardwareVersion.Current = new HardwareVersion(HW.VCPN_0);
                Find<CheckBox>(dialog, "cbCANignition").Checked = true;
                Assert.Equal(CustomIgnition.Warning.DeepSleep, dialog.CurrentWarning);
                Assert.True(Find<Label>(dialog, "label_DeepSleepMode").Visible);
                Assert.False(Find<Label>(dialog, "label_SleepMode").Visible);
            }
        }

        [Fact]
        public void GPSNoFixSettingsRoundTrip()
        {
            Store.Clear();
            using (GPSNoFix dialog = new GPSNoFix(Module1.rm))
            {
                dialog.Show();
                // The NTP server box is disabled until NTP is chosen as the time source.
                Assert.False(Find<TextBox>(dialog, "textBox_NTPServer").Enabled);
                Assert.Equal(30, Find<NumericUpDown>(dialog, "nud_RequestInterval").Value);
                Find<CheckBox>(dialog, "checkBox_EnableTimelessSend").Checked = true;
                Find<ComboBox>(dialog, "comboBox_TimeSync").SelectedItem = Module1.rm.GetString("NTP");
                Assert.True(Find<TextBox>(dialog, "textBox_NTPServer").Enabled);
                Find<TextBox>(dialog, "textBox_NTPServer").Text = "time.example.org";
                Find<NumericUpDown>(dialog, "numericUpDown_RefreshInterval").Value = 12;
                // The shared flag is set before GSM tracking is checked and remains set
                // afterwards.
                Module1.gsmTrackingWarned = true;
                Find<CheckBox>(dialog, "checkBox_EnableGSMTracking").Checked = true;
                Find<CheckBox>(dialog, "checkBox_TrackWhenEngineOn").Checked = false;
                Find<NumericUpDown>(dialog, "nud_RequestPositionAfter").Value = 600;
                dialog.Close();
            }
            // These are the three base bytes the dialog wrote on closing. Their values are checked
            // exactly.
            Assert.Equal(4, Store.Base[22324]);
            Assert.Equal(1, Store.Base[414]);
            Assert.Equal(0, Store.Base[22369]);

            using (GPSNoFix dialog = new GPSNoFix(Module1.rm))
            {
                dialog.Show();
                Assert.Equal(Module1.rm.GetString("NTP"), Find<ComboBox>(dialog, "comboBox_TimeSync").SelectedItem);
                Assert.Equal("time.example.org", Find<TextBox>(dialog, "textBox_NTPServer").Text);
                // The enabled state is derived again from the loaded time source, not stored
                // separately.
                Assert.True(Find<TextBox>(dialog, "textBox_NTPServer").Enabled);
                Assert.Equal(12, Find<NumericUpDown>(dialog, "numericUpDown_RefreshInterval").Value);
                Assert.True(Find<CheckBox>(dialog, "checkBox_EnableGSMTracking").Checked);
                Assert.False(Find<CheckBox>(dialog, "checkBox_TrackWhenEngineOn").Checked);
                Assert.Equal(600, Find<NumericUpDown>(dialog, "nud_RequestPositionAfter").Value);

                // Switching back to GSM must disable the server box again.
                Find<ComboBox>(dialog, "comboBox_TimeSync").SelectedItem = Module1.rm.GetString("GSM");
                Assert.False(Find<TextBox>(dialog, "textBox_NTPServer").Enabled);
            }
        }

        [Fact]
        public void SatelliteSettingsRoundTrip()
        {
            Store.Clear();
            using (HoneywellConfig dialog = new HoneywellConfig())
            {
                dialog.Show();
                // After Store.Clear the timeout box still shows 300, not 0.
                Assert.Equal(300, Find<NumericUpDown>(dialog, "nud_TMO").Value);
                Find<NumericUpDown>(dialog, "nud_TMO").Value = 900;
                Find<NumericUpDown>(dialog, "nud_Interval").Value = 86400;
                dialog.Close();
            }
            using (HoneywellConfig dialog = new HoneywellConfig())
            {
                dialog.Show();
                // A second dialog reads the values the first one stored when it closed.
                Assert.Equal(900, Find<NumericUpDown>(dialog, "nud_TMO").Value);
                Assert.Equal(86400, Find<NumericUpDown>(dialog, "nud_Interval").Value);
            }
        }

        [Fact]
        public void TesterNameNeedsThreeCharactersAndKeepsTheFolder()
        {
            string previous = Directory.GetCurrentDirectory();
            string work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string folder = Directory.CreateDirectory(Path.Combine(work, "reports")).FullName;
            // The dialog reads user.settings from the current directory, so the test moves into a
            // fresh temporary folder whose settings name an existing folder.
            Directory.SetCurrentDirectory(work);
            try
            {
                File.WriteAllText(work + "\\user.settings", folder + Environment.NewLine);
                // The dialog is never shown here, because its controls and properties already work
                // after construction.
                using (tester_name dialog = new tester_name(""))
                {
                    Button ok = Find<Button>(dialog, "button1");
                    Assert.False(ok.Enabled);
                    // Two characters keep OK disabled and three enable it.
                    Find<TextBox>(dialog, "textBox1").Text = "Al";
                    Assert.False(ok.Enabled);
                    Find<TextBox>(dialog, "textBox1").Text = "Ann";
                    Assert.True(ok.Enabled);
                    Assert.Equal(folder, dialog.SaveFolder);
                    Assert.Equal("Ann", dialog.TesterName);
                }

                // The settings file still names the folder, but once the folder is gone SaveFolder
                // falls back to the working folder.
                Directory.Delete(folder);
                using (tester_name dialog = new tester_name(""))
                {
                    Assert.Equal(work, dialog.SaveFolder);
                }
            }
            finally
            {
                // The working directory is restored first so that work is no longer current when
                // it is deleted along with its contents.
                Directory.SetCurrentDirectory(previous);
                Directory.Delete(work, true);
            }
        }
    }
}
