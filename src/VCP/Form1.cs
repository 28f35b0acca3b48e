/*
 * Main window of the configurator, where the user picks the hardware model and the profile to
 * edit, opens the settings dialogs and saves the configuration to a file. The two combo boxes
 * write shared static state, HardwareVersion.Current and Module1.profile_for_config, which the
 * dialogs and Module1 read later. Save… writes every parameter, while Save changes… writes only a
 * differential.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VCPLibrary;

namespace VCP
{
    public partial class Form1 : Form
    {
        private string saveFolder;

        public Form1()
        {
            this.InitializeComponent();
            foreach (HW hw in Enum.GetValues(typeof(HW)))
            {
                this.comboBox_HW.Items.Add(hw);
            }
            // InitializeComponent has already wired comboBox_HW_SelectedIndexChanged, so this
            // selection fires it and Current is replaced by a new instance of the same model.
            this.comboBox_HW.SelectedItem = HardwareVersion.Current.Model;
            // Selecting index 0 fires the profile handler, which points profile_for_config at
            // profile 1.
            this.comboBox_Profile.SelectedIndex = 0;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Save changes… writes what differs from the configuration as it is now.
            Module1.PROFILE_storeReferenceFile();
        }

        private void comboBox_HW_SelectedIndexChanged(object sender, EventArgs e)
        {
            HardwareVersion.Current = new HardwareVersion((HW)this.comboBox_HW.SelectedItem);
        }

        private unsafe void comboBox_Profile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 to 3 give profiles 1 to 4. The combo holds only four items, so profile 4's
            // defaults in profiles[4] are never chosen here.
            Module1.profile_for_config = Module1.profiles + this.comboBox_Profile.SelectedIndex;
        }

        private unsafe void button_Ignition_Click(object sender, EventArgs e)
        {
            sbyte sleepMode = 0;
            sbyte size = 1;
            // For index 1 (profile 2) the id is 2 * 1000 + 123 = 2123. It names the same profile
            // as profile_for_config, matching how addParameter pairs an id with profiles +
            // ProfileNo - 1.
            ConfigId id = new ConfigId((this.comboBox_Profile.SelectedIndex + 1) * 1000 + 123);
            Module1.PROFILE_get(&sleepMode, id, &size, Module1.base_config, Module1.profile_for_config);
            // CustomIgnition itself reads and writes the profile that profile_for_config points
            // at, as DialogTests shows.
            using (CustomIgnition dialog = new CustomIgnition(sleepMode))
            {
                dialog.ShowDialog(this);
            }
        }

        private void button_GPSNoFix_Click(object sender, EventArgs e)
        {
            using (GPSNoFix dialog = new GPSNoFix(Module1.rm))
            {
                dialog.ShowDialog(this);
            }
        }

        private void button_Satellite_Click(object sender, EventArgs e)
        {
            using (HoneywellConfig dialog = new HoneywellConfig())
            {
                dialog.ShowDialog(this);
            }
        }

        private void button_Tester_Click(object sender, EventArgs e)
        {
            using (tester_name dialog = new tester_name(Thread.CurrentThread.CurrentUICulture.Name))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.Text = "VCP - " + dialog.TesterName;
                    // saveFolder stays null until a tester is confirmed with OK.
                    this.saveFolder = dialog.SaveFolder;
                }
            }
        }

        private void button_Profile4Default_Click(object sender, EventArgs e)
        {
            Module1.PROFILE_4_default();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // This runs before the snapshot, so anything it clears is saved as zeros, for example
            // the authorized-ID table while that feature is off. It changes the store itself, not
            // just the file.
            Module1.VCP_disableUnneeded(Module1.rm);
            this.Save(Module1.getCurrentConfig());
        }

        private void button_SaveChanges_Click(object sender, EventArgs e)
        {
            this.Save(Module1.PROFILE_make_differential());
        }

        private void Save(ConfigFile config)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = this.saveFolder;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // File.WriteAllBytes overwrites an existing file. Cancelling the dialog writes
                    // nothing.
                    File.WriteAllBytes(dialog.FileName, config.GetContent());
                }
            }
        }
    }
}
