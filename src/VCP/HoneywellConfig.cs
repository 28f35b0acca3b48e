/*
 * Edits two satellite timing values, in seconds, that live in the shared base configuration block.
 * Loading copies the stored values into the two spin boxes, and closing the form by any route
 * writes both back.
 */
using System;
using System.Windows.Forms;


namespace VCP
{ 
    public partial class HoneywellConfig : Form
    {


        public HoneywellConfig()
        {
            this.InitializeComponent();
        }
		
        //Button OK pressed
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // Base parameters 221 (ushort at 22316) and 222 (int at 22320); a stored zero keeps the
        // designer's values.
        private unsafe void HoneywellConfig_Load(object sender, EventArgs e)
        {
            byte* base_bytes = (byte*)Module1.base_config;
            if (*(ushort*)(base_bytes + 22316) != 0)
                this.nud_TMO.Value = *(ushort*)(base_bytes + 22316);
            if (*(int*)(base_bytes + 22320) != 0)
                this.nud_Interval.Value = *(int*)(base_bytes + 22320);
        }

        private unsafe void HoneywellConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both values are written even when unchanged. So a stored zero becomes the shown
            // default on close: 300 for the first value and 3600 for the second.
            byte* base_bytes = (byte*)Module1.base_config;
            *(ushort*)(base_bytes + 22316) = (ushort)this.nud_TMO.Value;
            *(int*)(base_bytes + 22320) = (int)this.nud_Interval.Value;
        }
    }
}
