namespace VCP 
{
    using System;
    using System.Windows.Forms;
    
    
    public partial class HoneywellConfig : System.Windows.Forms.Form
    {
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.NumericUpDown nud_TMO;
        private System.Windows.Forms.NumericUpDown nud_Interval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nud_TMO = new System.Windows.Forms.NumericUpDown();
            this.nud_Interval = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TMO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Interval)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.nud_TMO, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.nud_Interval, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(246, 73);
            this.tableLayoutPanel1.TabIndex = 0;
                        // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Time without GSM to start satellite communication";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 26);
            this.label2.TabIndex = 1;
            this.label2.Text = "Time between satellite communication";
            // 
            // nud_TMO
            // 
            this.nud_TMO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nud_TMO.Location = new System.Drawing.Point(153, 8);
            this.nud_TMO.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nud_TMO.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nud_TMO.Name = "nud_TMO";
            this.nud_TMO.Size = new System.Drawing.Size(58, 20);
            this.nud_TMO.TabIndex = 2;
            this.nud_TMO.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // nud_Interval
            // 
            this.nud_Interval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nud_Interval.Location = new System.Drawing.Point(153, 44);
            this.nud_Interval.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.nud_Interval.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nud_Interval.Name = "nud_Interval";
            this.nud_Interval.Size = new System.Drawing.Size(58, 20);
            this.nud_Interval.TabIndex = 3;
            this.nud_Interval.Value = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(217, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "s";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(217, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "s";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(85, 90);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // HoneywellConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 122);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HoneywellConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Satellite Comm Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HoneywellConfig_FormClosing);
            this.Load += new System.EventHandler(this.HoneywellConfig_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TMO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Interval)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
