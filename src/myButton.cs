/*
 * Button subclass that carries an ID, index, column name, full text and file path in public fields
 * for handlers to read. Every constructor widens the button to 500 pixels, keeping its current
 * height.
 */
using System;
using System.Windows.Forms;

namespace ValvoTo
{
    class myButton : Button
    {
        public int ID;
        public int index;
        public string FullText = String.Empty;
        public string DBColumnName = String.Empty;
        public string filePath = "";

        public myButton(int ID, string DBColumnName)
        {
            this.ID = ID;
            this.DBColumnName = DBColumnName;
            this.Size = new System.Drawing.Size(500, this.Height);
        }

        public myButton(int ID)
        {
            this.ID = ID;
            this.Size = new System.Drawing.Size(500, this.Height);
        }

        public myButton()
        {
            // Without an ID argument the button gets -1, while the other constructors take the ID
            // given.
            ID = -1;
            this.Size = new System.Drawing.Size(500, this.Height);
        }

        public myButton(int ID, string DBColumnName, string text)
        {
            this.ID = ID;
            this.DBColumnName = DBColumnName;
            this.Size = new System.Drawing.Size(500, this.Height);
            this.Text = text;
        }
    }
}
