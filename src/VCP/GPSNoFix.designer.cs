namespace VCP 
{
    using System;
    using System.Windows.Forms;
    
    
    public partial class GPSNoFix : System.Windows.Forms.Form
    {
        
        private System.Windows.Forms.Button button_Close;
        
        private System.Windows.Forms.GroupBox gb_WithoutGPSfix;
        
        private System.Windows.Forms.Label label_h;
        
        private System.Windows.Forms.NumericUpDown numericUpDown_RefreshInterval;
        
        private System.Windows.Forms.Label label_ReadInterval;
        
        private System.Windows.Forms.CheckBox checkBox_EnableTimelessSend;
        
        private System.Windows.Forms.CheckBox checkBox_CollectData;
        
        private System.Windows.Forms.TextBox textBox_NTPServer;
        
        private System.Windows.Forms.ComboBox comboBox_TimeSync;
        
        private System.Windows.Forms.Label label_NTPServer;
        
        private System.Windows.Forms.Label label_useTimeSynchronization;

        private System.Windows.Forms.GroupBox gb_GSMtracking;

        private System.Windows.Forms.NumericUpDown nud_RequestInterval;

        private System.Windows.Forms.NumericUpDown nud_RequestPositionAfter;

        private System.Windows.Forms.Label label_RequestInterval;

        private System.Windows.Forms.Label label_RequestPositionAfter;

        private System.Windows.Forms.CheckBox checkBox_TrackWhenEngineOn;

        private System.Windows.Forms.CheckBox checkBox_EnableGSMTracking;
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GPSNoFix));
            this.button_Close = new System.Windows.Forms.Button();
            this.gb_WithoutGPSfix = new System.Windows.Forms.GroupBox();
            this.label_h = new System.Windows.Forms.Label();
            this.numericUpDown_RefreshInterval = new System.Windows.Forms.NumericUpDown();
            this.label_ReadInterval = new System.Windows.Forms.Label();
            this.checkBox_EnableTimelessSend = new System.Windows.Forms.CheckBox();
            this.checkBox_CollectData = new System.Windows.Forms.CheckBox();
            this.textBox_NTPServer = new System.Windows.Forms.TextBox();
            this.comboBox_TimeSync = new System.Windows.Forms.ComboBox();
            this.label_NTPServer = new System.Windows.Forms.Label();
            this.label_useTimeSynchronization = new System.Windows.Forms.Label();
            this.gb_GSMtracking = new System.Windows.Forms.GroupBox();
            this.nud_RequestInterval = new System.Windows.Forms.NumericUpDown();
            this.nud_RequestPositionAfter = new System.Windows.Forms.NumericUpDown();
            this.label_RequestInterval = new System.Windows.Forms.Label();
            this.label_RequestPositionAfter = new System.Windows.Forms.Label();
            this.checkBox_TrackWhenEngineOn = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableGSMTracking = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_WithoutGPSfix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshInterval)).BeginInit();
            this.gb_GSMtracking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RequestInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RequestPositionAfter)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // gb_WithoutGPSfix
            // 
            this.gb_WithoutGPSfix.Controls.Add(this.label_h);
            this.gb_WithoutGPSfix.Controls.Add(this.numericUpDown_RefreshInterval);
            this.gb_WithoutGPSfix.Controls.Add(this.label_ReadInterval);
            this.gb_WithoutGPSfix.Controls.Add(this.checkBox_EnableTimelessSend);
            this.gb_WithoutGPSfix.Controls.Add(this.checkBox_CollectData);
            this.gb_WithoutGPSfix.Controls.Add(this.textBox_NTPServer);
            this.gb_WithoutGPSfix.Controls.Add(this.comboBox_TimeSync);
            this.gb_WithoutGPSfix.Controls.Add(this.label_NTPServer);
            this.gb_WithoutGPSfix.Controls.Add(this.label_useTimeSynchronization);
            resources.ApplyResources(this.gb_WithoutGPSfix, "gb_WithoutGPSfix");
            this.gb_WithoutGPSfix.Name = "gb_WithoutGPSfix";
            this.gb_WithoutGPSfix.TabStop = false;
            // 
            // label_h
            // 
            resources.ApplyResources(this.label_h, "label_h");
            this.label_h.Name = "label_h";
            // 
            // numericUpDown_RefreshInterval
            // 
            resources.ApplyResources(this.numericUpDown_RefreshInterval, "numericUpDown_RefreshInterval");
            this.numericUpDown_RefreshInterval.Maximum = new decimal(new int[] {
                                                                                   255,
                                                                                   0,
                                                                                   0,
                                                                                   0});
            this.numericUpDown_RefreshInterval.Name = "numericUpDown_RefreshInterval";
            // 
            // label_ReadInterval
            // 
            resources.ApplyResources(this.label_ReadInterval, "label_ReadInterval");
            this.label_ReadInterval.Name = "label_ReadInterval";
            // 
            // checkBox_EnableTimelessSend
            // 
            resources.ApplyResources(this.checkBox_EnableTimelessSend, "checkBox_EnableTimelessSend");
            this.checkBox_EnableTimelessSend.Name = "checkBox_EnableTimelessSend";
            this.checkBox_EnableTimelessSend.UseVisualStyleBackColor = true;
            this.checkBox_EnableTimelessSend.CheckedChanged += new System.EventHandler(this.checkBox_EnableTimelessSend_CheckedChanged);
            // 
            // checkBox_CollectData
            // 
            resources.ApplyResources(this.checkBox_CollectData, "checkBox_CollectData");
            this.checkBox_CollectData.Name = "checkBox_CollectData";
            this.checkBox_CollectData.UseVisualStyleBackColor = true;
            this.checkBox_CollectData.CheckedChanged += new System.EventHandler(this.checkBox_CollectData_CheckedChanged);
            // 
            // textBox_NTPServer
            // 
            resources.ApplyResources(this.textBox_NTPServer, "textBox_NTPServer");
            this.textBox_NTPServer.Name = "textBox_NTPServer";
            // 
            // comboBox_TimeSync
            // 
            this.comboBox_TimeSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TimeSync.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_TimeSync, "comboBox_TimeSync");
            this.comboBox_TimeSync.Name = "comboBox_TimeSync";
            this.comboBox_TimeSync.SelectedIndexChanged += new System.EventHandler(this.comboBox_TimeSync_SelectedIndexChanged);
            // 
            // label_NTPServer
            // 
            resources.ApplyResources(this.label_NTPServer, "label_NTPServer");
            this.label_NTPServer.Name = "label_NTPServer";
            // 
            // label_useTimeSynchronization
            // 
            resources.ApplyResources(this.label_useTimeSynchronization, "label_useTimeSynchronization");
            this.label_useTimeSynchronization.Name = "label_useTimeSynchronization";
            // 
            // gb_GSMtracking
            // 
            this.gb_GSMtracking.Controls.Add(this.nud_RequestInterval);
            this.gb_GSMtracking.Controls.Add(this.nud_RequestPositionAfter);
            this.gb_GSMtracking.Controls.Add(this.label_RequestInterval);
            this.gb_GSMtracking.Controls.Add(this.label_RequestPositionAfter);
            this.gb_GSMtracking.Controls.Add(this.checkBox_TrackWhenEngineOn);
            this.gb_GSMtracking.Controls.Add(this.checkBox_EnableGSMTracking);
            resources.ApplyResources(this.gb_GSMtracking, "gb_GSMtracking");
            this.gb_GSMtracking.Name = "gb_GSMtracking";
            this.gb_GSMtracking.TabStop = false;
            // 
            // nud_RequestInterval
            // 
            resources.ApplyResources(this.nud_RequestInterval, "nud_RequestInterval");
            this.nud_RequestInterval.Maximum = new decimal(new int[] {
                                                                         43200,
                                                                         0,
                                                                         0,
                                                                         0});
            this.nud_RequestInterval.Minimum = new decimal(new int[] {
                                                                         30,
                                                                         0,
                                                                         0,
                                                                         0});
            this.nud_RequestInterval.Name = "nud_RequestInterval";
            this.nud_RequestInterval.Value = new decimal(new int[] {
                                                                       30,
                                                                       0,
                                                                       0,
                                                                       0});
            // 
            // nud_RequestPositionAfter
            // 
            resources.ApplyResources(this.nud_RequestPositionAfter, "nud_RequestPositionAfter");
            this.nud_RequestPositionAfter.Maximum = new decimal(new int[] {
                                                                              43200,
                                                                              0,
                                                                              0,
                                                                              0});
            this.nud_RequestPositionAfter.Minimum = new decimal(new int[] {
                                                                              30,
                                                                              0,
                                                                              0,
                                                                              0});
            this.nud_RequestPositionAfter.Name = "nud_RequestPositionAfter";
            this.nud_RequestPositionAfter.Value = new decimal(new int[] {
                                                                            30,
                                                                            0,
                                                                            0,
                                                                            0});
            // 
            // label_RequestInterval
            // 
            resources.ApplyResources(this.label_RequestInterval, "label_RequestInterval");
            this.label_RequestInterval.Name = "label_RequestInterval";
            // 
            // label_RequestPositionAfter
            // 
            resources.ApplyResources(this.label_RequestPositionAfter, "label_RequestPositionAfter");
            this.label_RequestPositionAfter.Name = "label_RequestPositionAfter";
            // 
            // checkBox_TrackWhenEngineOn
            // 
            resources.ApplyResources(this.checkBox_TrackWhenEngineOn, "checkBox_TrackWhenEngineOn");
            this.checkBox_TrackWhenEngineOn.Checked = true;
            this.checkBox_TrackWhenEngineOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_TrackWhenEngineOn.Name = "checkBox_TrackWhenEngineOn";
            this.checkBox_TrackWhenEngineOn.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableGSMTracking
            // 
            resources.ApplyResources(this.checkBox_EnableGSMTracking, "checkBox_EnableGSMTracking");
            this.checkBox_EnableGSMTracking.Name = "checkBox_EnableGSMTracking";
            this.checkBox_EnableGSMTracking.UseVisualStyleBackColor = true;
            this.checkBox_EnableGSMTracking.CheckedChanged += new System.EventHandler(this.cb_EnableGSMTracking_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.button_Close, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gb_WithoutGPSfix, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_GSMtracking, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // GPSNoFix
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GPSNoFix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GPSNoFix_FormClosing);
            this.Load += new System.EventHandler(this.GPSNoFix_Load);
            this.gb_WithoutGPSfix.ResumeLayout(false);
            this.gb_WithoutGPSfix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshInterval)).EndInit();
            this.gb_GSMtracking.ResumeLayout(false);
            this.gb_GSMtracking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RequestInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RequestPositionAfter)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
