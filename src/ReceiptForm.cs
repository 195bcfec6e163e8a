/*
 * A window that shows the customer and merchant receipt texts held by the shared driver, with a
 * signature prompt below them. UpdateReceipt rebuilds all of the text from the driver each time it
 * runs: once on Load, and again whenever Globals.ReceiptShow finds the window already open.
 * Closing the window clears Globals.frmReceipt, so the next ReceiptShow creates a new one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace JalriRel
{
    public class ReceiptForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.lbOut = new System.Windows.Forms.TextBox();
			this.lbSignature = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbOut
			// 
			this.lbOut.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbOut.Location = new System.Drawing.Point(12, 12);
			this.lbOut.Multiline = true;
			this.lbOut.Name = "lbOut";
			this.lbOut.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.lbOut.Size = new System.Drawing.Size(311, 396);
			this.lbOut.TabIndex = 0;
			this.lbOut.Text = "1234567890123456789012345678901234567890";
			// 
			// lbSignature
			// 
			this.lbSignature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbSignature.Location = new System.Drawing.Point(15, 423);
			this.lbSignature.Name = "lbSignature";
			this.lbSignature.Size = new System.Drawing.Size(308, 23);
			this.lbSignature.TabIndex = 1;
			this.lbSignature.Text = "lbSignature";
			// 
			// ReceiptForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(333, 452);
			this.Controls.Add(this.lbSignature);
			this.Controls.Add(this.lbOut);
			this.Name = "ReceiptForm";
			this.Text = "Receipt";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReceiptForm_FormClosed);
			this.Load += new System.EventHandler(this.ReceiptForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
        }

        #endregion

        private TextBox lbOut;
        private Label lbSignature;

        public ReceiptForm()
        {
            InitializeComponent();
        }

        private void ReceiptForm_Load(object sender, EventArgs e)
        {
            UpdateReceipt();
        }

        /// <summary>
        /// Adds a section only when its count is above zero, even if its text is empty. Each
        /// section starts with a 40-character rule and a title. A CRLF follows the customer text so
        /// that the merchant section starts on its own line.
        /// </summary>
        public void UpdateReceipt()
        {
            lbOut.Text = "";
            if (Globals.eft.ReceiptCopyCount > 0)
            {
                lbOut.AppendText("========================================\r\n");
                lbOut.AppendText("      Customer Receipt\r\n");
                lbOut.AppendText("----------------------------------------\r\n");
                lbOut.AppendText(Globals.eft.ReceiptText);
                lbOut.AppendText("\r\n");
            }
            if (Globals.eft.ReceiptMerchantCount > 0)
            {
                lbOut.AppendText("========================================\r\n");
                lbOut.AppendText("      Merchant Receipt\r\n");
                lbOut.AppendText("----------------------------------------\r\n");
                lbOut.AppendText(Globals.eft.ReceiptMerchantText);
            }
            // Moves the caret to the start and scrolls there, so a long receipt opens at its top
            // rather than at the last line appended.
            lbOut.Select(0, 0);
            lbOut.ScrollToCaret();

            // Shows a signature prompt only when the completed command is 3 or 4. Flag 1 asks for
            // the customer's signature, flag 2 for the merchant's, and flag 0 hides the label. Any
            // other flag value leaves the label as it was.
            if (Globals.complCommand == 3 ||
                    Globals.complCommand == 4)
            {
                if (Globals.eft.ReceiptSignatureFlag == 1)
                {
                    lbSignature.Text = "Kunde Unterschrift";
                    lbSignature.Visible = true;
                }
                if (Globals.eft.ReceiptSignatureFlag == 2)
                {
                    lbSignature.Text = "Händler Unterschrift";
                    lbSignature.Visible = true;
                }
                if (Globals.eft.ReceiptSignatureFlag == 0)
                { 
                    lbSignature.Text = "";
                    lbSignature.Visible = false;
                }
            }
            else
            {
                lbSignature.Text = "";
                lbSignature.Visible = false;
            }
        }

        /// <summary>
        /// Clearing the reference makes Globals.ReceiptShow create a new window next time instead
        /// of using this closed one.
        /// </summary>
        private void ReceiptForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.frmReceipt = null;
        }
    }
}
