using System;
using Microsoft.Office.Interop.Word;

namespace ValvoTo
{
    public static class ConvertToPDF
    {

        /// <summary>
        /// Opens input read-only in a hidden Word instance, saves it to output in the given format
        /// and returns output as passed in.
        /// </summary>
        public static string Convert(string input, string output, WdSaveFormat format)
        {
            // Create an instance of Word.exe
            var app = new Microsoft.Office.Interop.Word.Application();

            // Make this instance of word invisible (Can still see it in the taskmgr).
            app.Visible = false;

            // Interop requires objects.
            object oMissing = System.Reflection.Missing.Value;
            // This is passed as Open's Visible argument; the application window itself stays
            // hidden.
            object isVisible = true;
            // Opening read-only means Word never writes back to the input file.
            object readOnly = true;
            object oInput = input;
            object oOutput = output;
            object oFormat = format;

            // Load a document into our instance of word.exe
            var doc = app.Documents.Open(ref oInput, ref oMissing, ref readOnly, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref isVisible, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            // Make this document the active document.
            doc.Activate();

            // Save this document using Word
            doc.SaveAs(ref oOutput, ref oFormat, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            // Always close Word.exe
            app.Quit(ref oMissing, ref oMissing, ref oMissing);

            // Quit is only reached when Open and SaveAs both return without throwing.
            return output;
        }




    }
}
