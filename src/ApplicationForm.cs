/*
 * Lists the applications held by Globals.eft in a multiline text box, one tab-separated row per
 * entry. The list is filled when the form loads and again whenever UpdateApps is called from
 * outside. Closing the form clears Globals.frmApps.
 */
using System;
using System.Windows.Forms;

namespace JalriRel
{
    public class ApplicationForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private TextBox lbOut;

        public ApplicationForm()
        {
            InitializeComponent();
        }

        private void ApplicationForm_Load(object sender, System.EventArgs e)
        {
            UpdateApps();
        }

        /// <summary>
        /// Rebuilds the whole text on each call. For each index from 0 to Count-1 it appends Key,
        /// AID, TerminalId, Name and Currency separated by tabs, and ends the row with CRLF. With
        /// no applications the box becomes empty.
        /// </summary>
        public void UpdateApps()
        {
            string s = "";
            int count = Globals.eft.Applications.Count;
            for (int i = 0; i < count; i++)
            {
                tk_eft.Application app = Globals.eft.Applications.Item(i);
                s = s + app.Key + "\t" + app.AID + "\t" + app.TerminalId + "\t" + app.Name + "\t" + app.Currency + "\r\n";
            }
            lbOut.Text = s;
            // Putting the caret at offset 0 and scrolling to it makes the view start at the first
            // row after the text is replaced.
            lbOut.Select(0, 0);
            lbOut.ScrollToCaret();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if(components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbOut = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbOut
            // 
            this.lbOut.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOut.Location = new System.Drawing.Point(12, 12);
            this.lbOut.Multiline = true;
            this.lbOut.Name = "lbOut";
            this.lbOut.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lbOut.Size = new System.Drawing.Size(438, 225);
            this.lbOut.TabIndex = 1;
            // 
            // ApplicationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 247);
            this.Controls.Add(this.lbOut);
            this.Name = "ApplicationForm";
            this.Text = "Applications";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ApplicationForm_FormClosed);
            this.Load += new System.EventHandler(this.ApplicationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void ApplicationForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Clears the shared reference so Globals.frmApps no longer points at this closed form.
            Globals.frmApps = null;
        }
    }
}
