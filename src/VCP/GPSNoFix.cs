using System;
using System.Resources;
using System.Windows.Forms;
using System.Security.Permissions;
using FMConfiguration;
using VCPLibrary;



namespace VCP
{
    public partial class GPSNoFix : Form
    {
        Control[] NotGSMControls;

        ResourceManager rm;
        BiDictionary<int, string> itemMap;
        public GPSNoFix(ResourceManager _rm)
        {
            this.rm = _rm;
            
            // Keys 0, 2 and 4 pair with localized option names. The NTP name is also what
            // UpdateNTPRefreshVisibility compares the selection against.
            itemMap=new BiDictionary<int, string>();
            itemMap.Add(0, rm.GetString("TimeSyncNone"));
            itemMap.Add(2, rm.GetString("GSM"));
            itemMap.Add(4, rm.GetString("NTP"));
            InitializeComponent();

            // Set after InitializeComponent, since the controls are null before it.
            // UpdateNTPRefreshVisibility enables these five together.
            NotGSMControls = new Control[5] { this.textBox_NTPServer, this.numericUpDown_RefreshInterval,
                this.label_NTPServer, this.label_ReadInterval, this.label_h };
        }

        private void UpdateNTPRefreshVisibility()
        {
            bool visibility = this.comboBox_TimeSync.SelectedItem == rm.GetString("NTP") &&
                this.checkBox_EnableTimelessSend.Checked;
              
              
            //each of this controls should be enabled only if user has chosen NTP 
            //and Timeless tracking is activated. checkbox checked says: Timeless trakcing enabled
            foreach (Control c in NotGSMControls)
            {
                c.Enabled = visibility;
            }
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            
            this.Close();
        }

        private void cb_EnableGSMTracking_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = this.checkBox_EnableGSMTracking;
            showGSMtrackingGroup(cb);
            // if active
            if (cb.Checked && (!Module1.gsmTrackingWarned))
            {
                // The flag is set once warned, so the warning shows once per enabling. Unchecking
                // clears it, so enabling again warns again.
                messageBoxHelperCPP.msgBoxShow(this, rm.GetString("WarningDataIncrease"), rm.GetString("Warning"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Module1.gsmTrackingWarned = true;
            }
            // if not active
            else if ((!cb.Checked) && Module1.gsmTrackingWarned)
            {
                Module1.gsmTrackingWarned = false;
            }
        }

        /// <summary>
        /// Enables only the dependent request controls. checkBox_EnableGSMTracking itself stays
        /// enabled so it can be turned back on.
        /// </summary>
        private void showGSMtrackingGroup(CheckBox cb)
        {
            bool visible = cb.Checked;
            //metion that all command are dependent on 'checkBox_EnableGSMTracking'
            this.checkBox_TrackWhenEngineOn.Enabled = visible;
            this.label_RequestInterval.Enabled = visible;
            this.label_RequestPositionAfter.Enabled = visible;
            this.nud_RequestInterval.Enabled = visible;
            this.nud_RequestPositionAfter.Enabled = visible;
            
            
        }
        private void showTimelessTrackingGroup(CheckBox cb)
        {
            bool visible = cb.Checked;

            //metion that all commands are dependent on 'checkBox_EnableTimelessSend'
    
            this.checkBox_CollectData.Enabled = visible;
            this.label_useTimeSynchronization.Enabled = visible;

            this.comboBox_TimeSync.Enabled = visible;
            this.label_NTPServer.Enabled = visible;
            this.textBox_NTPServer.Enabled = visible;
            this.label_ReadInterval.Enabled = visible;
            this.numericUpDown_RefreshInterval.Enabled = visible;
            this.label_h.Enabled = visible;

            // Must run after the assignments above, which enable every NTP control. This narrows
            // them back to the case of NTP plus timeless send.
            this.UpdateNTPRefreshVisibility();

        }

        private void checkBox_EnableTimelessSend_CheckedChanged(object sender, EventArgs e)
        {
            showTimelessTrackingGroup(this.checkBox_EnableTimelessSend);
        }

        private void comboBox_TimeSync_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateNTPRefreshVisibility();
        }

        private void checkBox_CollectData_CheckedChanged(object sender, EventArgs e)
        {
        }

        // Base parameters: time sync 147 (byte at 22324), NTP server 148 (40 bytes at 22325),
        // refresh interval 149 (byte at 22366, hours), timeless send 150 (byte at 414), collect
        // data 151 (byte at 415), GSM tracking 153 (byte at 22368), track when engine on 154
        // (byte at 22369), request interval 155 and request position after 156 (ushorts at 22370
        // and 22372, seconds).
        private unsafe void GPSNoFix_Load(object sender, EventArgs e)
        {
            byte* base_bytes = (byte*)Module1.base_config;
            string timeSync;
            foreach (string name in itemMap.Values)
            {
                this.comboBox_TimeSync.Items.Add(name);
            }
            if (!itemMap.TryGetValue(base_bytes[22324], out timeSync))
                timeSync = itemMap[0];
            this.comboBox_TimeSync.SelectedItem = timeSync;
            this.textBox_NTPServer.Text = new string((sbyte*)base_bytes, 22325, (int)Module1.strnlen((sbyte*)base_bytes + 22325, 40));
            SetValue(this.numericUpDown_RefreshInterval, base_bytes[22366]);
            this.checkBox_EnableTimelessSend.Checked = base_bytes[414] != 0;
            this.checkBox_CollectData.Checked = base_bytes[415] != 0;
            // Tracking that is already on was warned about when it was switched on.
            Module1.gsmTrackingWarned = base_bytes[22368] != 0;
            this.checkBox_EnableGSMTracking.Checked = base_bytes[22368] != 0;
            this.checkBox_TrackWhenEngineOn.Checked = base_bytes[22369] != 0;
            SetValue(this.nud_RequestInterval, *(ushort*)(base_bytes + 22370));
            SetValue(this.nud_RequestPositionAfter, *(ushort*)(base_bytes + 22372));
            showTimelessTrackingGroup(this.checkBox_EnableTimelessSend);
            showGSMtrackingGroup(this.checkBox_EnableGSMTracking);
        }

        private unsafe void GPSNoFix_FormClosing(object sender, FormClosingEventArgs e)
        {
            byte* base_bytes = (byte*)Module1.base_config;
            int i;
            base_bytes[22324] = (byte)itemMap.GetKey((string)this.comboBox_TimeSync.SelectedItem);
            for (i = 0; i < 40; i++)
            {
                base_bytes[22325 + i] = i < this.textBox_NTPServer.Text.Length ? (byte)this.textBox_NTPServer.Text[i] : (byte)0;
            }
            base_bytes[22366] = (byte)this.numericUpDown_RefreshInterval.Value;
            base_bytes[414] = (byte)(this.checkBox_EnableTimelessSend.Checked ? 1 : 0);
            base_bytes[415] = (byte)(this.checkBox_CollectData.Checked ? 1 : 0);
            base_bytes[22368] = (byte)(this.checkBox_EnableGSMTracking.Checked ? 1 : 0);
            base_bytes[22369] = (byte)(this.checkBox_TrackWhenEngineOn.Checked ? 1 : 0);
            *(ushort*)(base_bytes + 22370) = (ushort)this.nud_RequestInterval.Value;
            *(ushort*)(base_bytes + 22372) = (ushort)this.nud_RequestPositionAfter.Value;
        }

        private static void SetValue(NumericUpDown control, int value)
        {
            control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, value));
        }


    }
}
