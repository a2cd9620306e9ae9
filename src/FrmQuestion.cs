/*
 * Validates a contact form and sends its content by email. All four fields must be non-blank, and
 * the email must contain both "@" and "."; otherwise a warning is shown and nothing is sent.
 */
using System;
using Novacode;

using System.Windows.Forms;

namespace ValvoTo
{
    public partial class FrmQuestion : Form
    {

        public FrmQuestion()
        {
            InitializeComponent();
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TSBSend_Click(object sender, EventArgs e)
        {
            if (TBName.Text.Trim().Length == 0 || TBMail.Text.Trim().Length == 0 || TBSubject.Text.Trim().Length == 0 || TBText.Text.Trim().Length == 0)
            {
                MessageBox.Show("Veuillez remplir tous les champs", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only the presence of these characters is checked, so "a.b@c" passes both tests.
            if (!TBMail.Text.Contains("@"))
            {
                MessageBox.Show("Veuillez remplir votre adresse mail correctement", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (!TBMail.Text.Contains("."))
            {
                MessageBox.Show("Veuillez remplir votre adresse mail correctement", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // When SendEmail returns false, no message is shown here and the form stays open.
            if (emailMgr.SendEmail("info@support.example", TBSubject.Text, TBText.Text, TBMail.Text, TBName.Text))
            {
                MessageBox.Show("Message envoyé.\r\nNous vous répondrons dans les plus brefs délais", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After the confirmation is closed, there is a five-second pause before the form
                // closes.
                System.Threading.Thread.Sleep(5000);
                Close();
            }
        }
    }
}
