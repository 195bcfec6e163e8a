using System;
using System.Windows.Forms;

namespace JalriRel
{
    /// <summary>
    /// Shows the driver's result fields after each completion of a transaction or a commit.
    /// </summary>
    public class TransactResultsForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private TextBox tbResults;

        public TransactResultsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Transaction (3), Commit (4) and CommitAmount (5) rewrite the box; other completions
        /// leave it as it is.
        /// </summary>
        public void OnCommandCompleteHandler(int exceptionCode, int complCommand)
        {
            if (complCommand < 3 || complCommand > 5)
                return;
            tbResults.Text = "Command: " + complCommand + "\r\n"
                + "ExceptionCode: " + exceptionCode + "\r\n"
                + "ExceptionMessage: " + Globals.eft.ExceptionMessage + "\r\n"
                + "ApplicationName: " + Globals.eft.ApplicationName + "\r\n"
                + "CardNumber: " + Globals.eft.CardNumber + "\r\n"
                + "AuthCode: " + Globals.eft.AuthCode + "\r\n"
                + "TrxRefNum: " + Globals.eft.TrxRefNum + "\r\n"
                + "SixTrxRefNum: " + Globals.eft.SixTrxRefNum + "\r\n"
                + "OperationPhase: " + Globals.eft.OperationPhase + "\r\n";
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
            this.tbResults = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbResults
            // 
            this.tbResults.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbResults.Location = new System.Drawing.Point(12, 12);
            this.tbResults.Multiline = true;
            this.tbResults.Name = "tbResults";
            this.tbResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbResults.Size = new System.Drawing.Size(438, 225);
            this.tbResults.TabIndex = 1;
            // 
            // TransactResultsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 247);
            this.Controls.Add(this.tbResults);
            this.Name = "TransactResultsForm";
            this.Text = "Transact Results";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TransactResultsForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void TransactResultsForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Globals.frmTransactResults = null;
        }
    }
}
