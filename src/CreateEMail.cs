/*
 * Opens a new mail window for the user to review and send, either with a given subject and
 * plain-text body or with one file attached under a fixed body line. Each constructor does all its
 * work while the object is being built: it starts an Outlook application object, creates a mail
 * item, fills it in and shows it, and keeps nothing on the instance. Any exception is caught and
 * reported in a message box instead of reaching the caller.
 */
using System;
using System.Windows.Forms;

namespace ValvoTo
{
    class CreateEMail
    {
        public CreateEMail(string Subject, string Content, bool none)
        {
            
            try
            {
               
                    var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                    var outlookMail = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                    outlookMail.Subject = Subject;
                    outlookMail.Body = Content;
                    outlookMail.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatPlain;
                    // Display(true) shows the mail modally, so the constructor returns only after
                    // the user closes the mail window.
                    outlookMail.Display(true);

                    outlookMail = null;
                    outlookApp = null;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(@"{0} Exception caught: " + e);
            }
        }

        public CreateEMail(string Subject, string FilePathName)
        {
            
            try
            {
                

                    var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                    var outlookMail = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                    outlookMail.Subject = Subject;
                    outlookMail.Body = "Veuillez trouver ci-joint le fichier au format Excel";
                    var path = FilePathName;
                    var source = FilePathName;
                    int position = 1;
                    int type = (int)Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue;
                    // The same path serves as the attachment source and as its display name, and
                    // olByValue attaches a copy of the file.
                    outlookMail.Attachments.Add(source, type, position, path);
                    outlookMail.Display(true);

                    outlookMail = null;
                    outlookApp = null;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(@"{0} Exception caught: " + e);
            }
        }
    }
}
