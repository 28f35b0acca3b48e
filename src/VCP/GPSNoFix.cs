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
            // UpdateNTPRefreshVisiblity compares the selection against.
            itemMap=new BiDictionary<int, string>();
            itemMap.Add(0, rm.GetString("TimeSyncNone"));
            itemMap.Add(2, rm.GetString("GSM"));
            itemMap.Add(4, rm.GetString("NTP"));
            InitializeComponent();

            // Set after InitializeComponent, since the controls are null before it.
            // UpdateNTPRefreshVisiblity enables these five together.
            NotGSMControls = new Control[5] { this.textBox_NTPServer, this.numericUpDown_RefreshInterval,
                this.label_NTPServer, this.label_ReadInterval, this.label_h };
        }

        private void UpdateNTPRefreshVisiblity()
        {
            bool visibility= (this.comboBox_TimeSync.SelectedItem == rm.GetString("NTP") &&
                this.checkBox_EnableTimelessSend.Checked) ? true : false;
              
              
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
            if (cb.Checked && (!Module1.ef))
            {
                // The flag is set once warned, so the warning shows once per enabling. Unchecking
                // clears it, so enabling again warns again.
                messageBoxHelperCPP.msgBoxShow(this, rm.GetString("WarningDataIncrease"), rm.GetString("Warning"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Module1.ef = true;
            }
            // if not active
            else if ((!cb.Checked) && Module1.ef)
            {
                Module1.ef = false;
            }
        }

        /// <summary>
        /// Enables only the dependent request controls. checkBox_EnableGSMTracking itself stays
        /// enabled so it can be turned back on.
        /// </summary>
        private void showGSMtrackingGroup(CheckBox cb)
        {
            bool visible;
            if (cb.Checked)
                visible = true;
            else
                visible = false;
            //metion that all command are dependent on 'checkBox_EnableGSMTracking'
            this.checkBox_TrackWhenEngineOn.Enabled = visible;
            this.label_RequestInterval.Enabled = visible;
            this.label_RequestPositionAfter.Enabled = visible;
            this.nud_RequestInterval.Enabled = visible;
            this.nud_RequestPositionAfter.Enabled = visible;
            
            
        }
        private void showTimelessTrackingGroup(CheckBox cb)
        {
            bool visible;
            if (cb.Checked)
                visible = true;
            else
                visible = false;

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
            this.UpdateNTPRefreshVisiblity();

        }


    }
}
