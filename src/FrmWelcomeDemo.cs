/*
 * Welcome screen that closes on its button or on the Enter key.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace ValvoTo
{
    public partial class FrmWelcomeDemo : System.Windows.Forms.Form
    {
        public FrmWelcomeDemo()
        {
            InitializeComponent();

            this.KeyPress += FrmWelcomeDemo_KeyPress;
        }

        private void FrmWelcomeDemo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is the carriage return sent by Enter.
            if(e.KeyChar == 13)
            {
                Close();
            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
