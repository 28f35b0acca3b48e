namespace VCP 
{
    using System;
    using System.Windows.Forms;
    
    
    public partial class Form1 : System.Windows.Forms.Form
    {
        
        private System.Windows.Forms.Label label_HW;
        private System.Windows.Forms.Label label_Profile;
        private System.Windows.Forms.ComboBox comboBox_HW;
        private System.Windows.Forms.ComboBox comboBox_Profile;
        private System.Windows.Forms.Button button_Ignition;
        private System.Windows.Forms.Button button_GPSNoFix;
        private System.Windows.Forms.Button button_Satellite;
        private System.Windows.Forms.Button button_Tester;
        private System.Windows.Forms.Button button_Profile4Default;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_SaveChanges;
        
        private System.ComponentModel.Container components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_HW = new System.Windows.Forms.Label();
            this.label_Profile = new System.Windows.Forms.Label();
            this.comboBox_HW = new System.Windows.Forms.ComboBox();
            this.comboBox_Profile = new System.Windows.Forms.ComboBox();
            this.button_Ignition = new System.Windows.Forms.Button();
            this.button_GPSNoFix = new System.Windows.Forms.Button();
            this.button_Satellite = new System.Windows.Forms.Button();
            this.button_Tester = new System.Windows.Forms.Button();
            this.button_Profile4Default = new System.Windows.Forms.Button();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_SaveChanges = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_HW
            // 
            this.label_HW.AutoSize = true;
            this.label_HW.Location = new System.Drawing.Point(12, 15);
            this.label_HW.Name = "label_HW";
            this.label_HW.Size = new System.Drawing.Size(53, 13);
            this.label_HW.TabIndex = 0;
            this.label_HW.Text = "Hardware";
            // 
            // comboBox_HW
            // 
            this.comboBox_HW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_HW.Location = new System.Drawing.Point(80, 12);
            this.comboBox_HW.Name = "comboBox_HW";
            this.comboBox_HW.Size = new System.Drawing.Size(150, 21);
            this.comboBox_HW.TabIndex = 1;
            this.comboBox_HW.SelectedIndexChanged += new System.EventHandler(this.comboBox_HW_SelectedIndexChanged);
            // 
            // label_Profile
            // 
            this.label_Profile.AutoSize = true;
            this.label_Profile.Location = new System.Drawing.Point(12, 42);
            this.label_Profile.Name = "label_Profile";
            this.label_Profile.Size = new System.Drawing.Size(53, 13);
            this.label_Profile.TabIndex = 2;
            this.label_Profile.Text = "Profile";
            // 
            // comboBox_Profile
            // 
            this.comboBox_Profile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Profile.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBox_Profile.Location = new System.Drawing.Point(80, 39);
            this.comboBox_Profile.Name = "comboBox_Profile";
            this.comboBox_Profile.Size = new System.Drawing.Size(150, 21);
            this.comboBox_Profile.TabIndex = 3;
            this.comboBox_Profile.SelectedIndexChanged += new System.EventHandler(this.comboBox_Profile_SelectedIndexChanged);
            // 
            // button_Ignition
            // 
            this.button_Ignition.Location = new System.Drawing.Point(12, 66);
            this.button_Ignition.Name = "button_Ignition";
            this.button_Ignition.Size = new System.Drawing.Size(218, 23);
            this.button_Ignition.TabIndex = 4;
            this.button_Ignition.Text = "Ignition…";
            this.button_Ignition.UseVisualStyleBackColor = true;
            this.button_Ignition.Click += new System.EventHandler(this.button_Ignition_Click);
            // 
            // button_GPSNoFix
            // 
            this.button_GPSNoFix.Location = new System.Drawing.Point(12, 95);
            this.button_GPSNoFix.Name = "button_GPSNoFix";
            this.button_GPSNoFix.Size = new System.Drawing.Size(218, 23);
            this.button_GPSNoFix.TabIndex = 5;
            this.button_GPSNoFix.Text = "Without GPS fix…";
            this.button_GPSNoFix.UseVisualStyleBackColor = true;
            this.button_GPSNoFix.Click += new System.EventHandler(this.button_GPSNoFix_Click);
            // 
            // button_Satellite
            // 
            this.button_Satellite.Location = new System.Drawing.Point(12, 124);
            this.button_Satellite.Name = "button_Satellite";
            this.button_Satellite.Size = new System.Drawing.Size(218, 23);
            this.button_Satellite.TabIndex = 6;
            this.button_Satellite.Text = "Satellite communication…";
            this.button_Satellite.UseVisualStyleBackColor = true;
            this.button_Satellite.Click += new System.EventHandler(this.button_Satellite_Click);
            // 
            // button_Tester
            // 
            this.button_Tester.Location = new System.Drawing.Point(12, 153);
            this.button_Tester.Name = "button_Tester";
            this.button_Tester.Size = new System.Drawing.Size(218, 23);
            this.button_Tester.TabIndex = 7;
            this.button_Tester.Text = "Tester…";
            this.button_Tester.UseVisualStyleBackColor = true;
            this.button_Tester.Click += new System.EventHandler(this.button_Tester_Click);
            // 
            // button_Profile4Default
            // 
            this.button_Profile4Default.Location = new System.Drawing.Point(12, 182);
            this.button_Profile4Default.Name = "button_Profile4Default";
            this.button_Profile4Default.Size = new System.Drawing.Size(218, 23);
            this.button_Profile4Default.TabIndex = 8;
            this.button_Profile4Default.Text = "Profile 4 default";
            this.button_Profile4Default.UseVisualStyleBackColor = true;
            this.button_Profile4Default.Click += new System.EventHandler(this.button_Profile4Default_Click);
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(12, 211);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(218, 23);
            this.button_Save.TabIndex = 9;
            this.button_Save.Text = "Save…";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_SaveChanges
            // 
            this.button_SaveChanges.Location = new System.Drawing.Point(12, 240);
            this.button_SaveChanges.Name = "button_SaveChanges";
            this.button_SaveChanges.Size = new System.Drawing.Size(218, 23);
            this.button_SaveChanges.TabIndex = 10;
            this.button_SaveChanges.Text = "Save changes…";
            this.button_SaveChanges.UseVisualStyleBackColor = true;
            this.button_SaveChanges.Click += new System.EventHandler(this.button_SaveChanges_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 275);
            this.Controls.Add(this.button_SaveChanges);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_Profile4Default);
            this.Controls.Add(this.button_Tester);
            this.Controls.Add(this.button_Satellite);
            this.Controls.Add(this.button_GPSNoFix);
            this.Controls.Add(this.button_Ignition);
            this.Controls.Add(this.comboBox_Profile);
            this.Controls.Add(this.label_Profile);
            this.Controls.Add(this.comboBox_HW);
            this.Controls.Add(this.label_HW);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VCP";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
