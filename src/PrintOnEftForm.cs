/*
 * A window that sends print jobs to the EFT terminal's printer through the shared driver and shows
 * the resulting printer state. The user picks an option in the list and, for some options, a text
 * file. btPrint_Click then reads the file and calls PrintOnEFT with its text. The result appears
 * when Globals.OnCommandCompleteHandler passes the completion on to this form's handler. Closing
 * the form clears Globals.frmPrintOnEFT, so Globals.PrintOnEFTShow builds a new instance on its
 * next call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace JalriRel
{
    public class PrintOnEftForm : Form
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

        /// <summary>
        /// Preselects index 0, so a print started without clicking in the list uses the first
        /// option.
        /// </summary>
        private void PrintOnEftForm_Load(object sender, EventArgs e)
        {
            ResetDisplay();
            lbOption.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs for every command the driver completes while this window is open, not only for
        /// print jobs. On success it shows PrinterState together with its name from the switch; on
        /// failure it shows the code and the driver's message. A state with no case, such as 5,
        /// appears as "PrinterState = 5 ()".
        /// </summary>
        public void OnCommandCompleteHandler(int exceptionCode, int complCommand)
        {
            if (exceptionCode == 0)
            {
                string printerState = "";
                switch (Globals.eft.PrinterState)
                {
                    case 0:
                        printerState = "EFT_PRINTER_READY";
                        break;
                    case 4:
                        printerState = "EFT_PRINTER_BUSY";
                        break;
                    case 2:
                        printerState = "EFT_PRINTER_INVALID_CHARACTER";
                        break;
                    case 1:
                        printerState = "EFT_PRINTER_INVALID_STATE";
                        break;
                    case 10:
                        printerState = "EFT_PRINTER_OUT_OF_PAPER";
                        break;
                    case 22:
                        printerState = "EFT_PRINTER_MAX_SIZE_EXCEEDED";
                        break;
                    case 99:
                        printerState = "EFT_PRINTER_NO_PRINTER";
                        break;
                    case 21:
                        printerState = "EFT_PRINTER_TIMEOUT_ECR";
                        break;
                }
                tbReply.Text = "PrinterState = " + Globals.eft.PrinterState + " (" + printerState + ")";
            }
            else
            {
                tbReply.Text = "Error " + exceptionCode + ": " + Globals.eft.ExceptionMessage;
            }
        }

        /// <summary>
        /// Clears the reply before each print, so the previous reply is not read as the new one.
        /// </summary>
        private void ResetDisplay()
        {
            tbReply.Text = "";
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.lbOption = new System.Windows.Forms.ListBox();
			this.tbReply = new System.Windows.Forms.TextBox();
			this.btPrint = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tbFileName = new System.Windows.Forms.TextBox();
			this.btSelect = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbOption
			// 
			this.lbOption.FormattingEnabled = true;
			this.lbOption.Items.AddRange(new object[] {
            "EFT_OPT_PRINT_STATE",
            "EFT_OPT_PRINT_FIRST",
            "EFT_OPT_PRINT_SUBSEQUENT",
            "EFT_OPT_PRINT_FINAL",
            "EFT_OPT_PRINT_ABORT"});
			this.lbOption.Location = new System.Drawing.Point(12, 65);
			this.lbOption.Name = "lbOption";
			this.lbOption.Size = new System.Drawing.Size(185, 69);
			this.lbOption.TabIndex = 0;
			// 
			// tbReply
			// 
			this.tbReply.Location = new System.Drawing.Point(15, 153);
			this.tbReply.Name = "tbReply";
			this.tbReply.Size = new System.Drawing.Size(304, 20);
			this.tbReply.TabIndex = 1;
			// 
			// btPrint
			// 
			this.btPrint.Location = new System.Drawing.Point(218, 65);
			this.btPrint.Name = "btPrint";
			this.btPrint.Size = new System.Drawing.Size(101, 43);
			this.btPrint.TabIndex = 3;
			this.btPrint.Text = "Print On EFT";
			this.btPrint.UseVisualStyleBackColor = true;
			this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Print from File:";
			// 
			// tbFileName
			// 
			this.tbFileName.Location = new System.Drawing.Point(14, 34);
			this.tbFileName.Name = "tbFileName";
			this.tbFileName.Size = new System.Drawing.Size(305, 20);
			this.tbFileName.TabIndex = 5;
			// 
			// btSelect
			// 
			this.btSelect.Location = new System.Drawing.Point(122, 6);
			this.btSelect.Name = "btSelect";
			this.btSelect.Size = new System.Drawing.Size(75, 23);
			this.btSelect.TabIndex = 6;
			this.btSelect.Text = "Select File";
			this.btSelect.UseVisualStyleBackColor = true;
			this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
			// 
			// PrintOnEftForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(335, 188);
			this.Controls.Add(this.btSelect);
			this.Controls.Add(this.tbFileName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btPrint);
			this.Controls.Add(this.tbReply);
			this.Controls.Add(this.lbOption);
			this.Name = "PrintOnEftForm";
			this.Text = "Print On EFT";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PrintOnEftForm_FormClosed);
			this.Load += new System.EventHandler(this.PrintOnEftForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        private ListBox lbOption;
        private TextBox tbReply;
        private Button btPrint;
        private Label label1;
        private TextBox tbFileName;
        private Button btSelect;

        public PrintOnEftForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends the selected option to the driver as a number. List indices 0 to 3 pass through
        /// unchanged and index 4 is sent as 9. Only options 1 to 3 read a file; option 0 and option
        /// 9 send empty text.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            string text = "";

            ResetDisplay();
            int option = lbOption.SelectedIndex;
            // Selecting EFT_OPT_PRINT_ABORT, at index 4, sends option 9.
            if (option == 4)
            { // abort
                option = 9;
            }

            // file can be specified with the first 3 options
            if (option >= 1 && option <= 3)
            {
                // Any exception while opening or reading the file ends up in the catch below,
                // which reports it and returns without sending. This includes an empty file name
                // box, for which the FileInfo constructor throws.
                try
                {
                    FileInfo finfo = new FileInfo(tbFileName.Text);
                    // A missing file also returns before the driver is called.
                    if (finfo.Exists)
                    {
                        using (StreamReader reader = new StreamReader(tbFileName.Text))
                        {
                            string line;

                            // reads all lines of a PrintFile
                            while ((line = reader.ReadLine()) != null)
                            {
                                // ReadLine strips the line break, so it is added back: the lines
                                // "ab" and "cd" are sent as "ab\ncd\n".
                                text += line + "\n";
                            }
                        }
                    }
                    else
                    {
                        Globals.Display("the file " + tbFileName.Text + " not present");
                        return;
                    }
                }
                catch
                {
                    Globals.Display("the file " + tbFileName.Text + " not readable");
                    return;
                }
            }
            // Reached only after the whole file has been read, or when no file is needed. The
            // display line shows the option that was sent, for example 9 rather than list index 4.
            Globals.eft.PrintOnEFT(text, option);
            Globals.Display("PrintOnEFT:  option " + option);
        }

        /// <summary>
        /// Only fills the file name box. The file itself is read when printing, so it can change
        /// between selection and printing.
        /// </summary>
        private void btSelect_Click(object sender, EventArgs e)
        {
            //Create an instance of the open file dialog box.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // Set filter options and filter index.
            openFileDialog1.InitialDirectory = Application.StartupPath;
            openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex counts from 1, so 2 preselects "All files".
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            // Call the ShowDialog method to show the dialog box.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = openFileDialog1.FileName;
            }

        }

        /// <summary>
        /// Clearing the global reference stops Globals.OnCommandCompleteHandler from calling this
        /// closed form and lets PrintOnEFTShow create a new one.
        /// </summary>
        private void PrintOnEftForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.frmPrintOnEFT = null;
        }
    }
}
