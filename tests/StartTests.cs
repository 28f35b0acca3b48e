/*
 * Builds the main window on a cleared store and checks that picking hardware and a profile in its
 * combo boxes updates the shared hardware version and the profile pointer.
 */
using System.Windows.Forms;
using VCPLibrary;
using Xunit;

namespace VCP.Tests
{
    public class StartTests
    {
        [Fact]
        public unsafe void MainWindowSetsHardwareAndProfile()
        {
            Store.Clear();
            using (Form1 form = new Form1())
            {
                ComboBox hw = (ComboBox)form.Controls["comboBox_HW"];
                ComboBox profile = (ComboBox)form.Controls["comboBox_Profile"];
                Assert.Equal(6, hw.Items.Count);

                hw.SelectedItem = HW.VCPXU;
                profile.SelectedIndex = 2;

                Assert.Equal(HW.VCPXU, HardwareVersion.Current.Model);
                // The index is zero-based, so the third profile is selected.
                Assert.True(Module1.profile_for_config == Module1.profiles + 2);
            }
        }
    }
}
