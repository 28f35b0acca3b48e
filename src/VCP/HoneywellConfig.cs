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
            // OK only closes the form, which raises the FormClosing handler.
            this.Close();
        }
    }
}
