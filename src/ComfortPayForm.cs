using System;
using System.Windows.Forms;

namespace JalriRel
{
    /// <summary>
    /// Logs the terminal's display messages and the command completions that Globals hands on, and
    /// holds the ComfortPay method that MainForm passes to the driver before Open.
    /// </summary>
    public class ComfortPayForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private ListBox lbOut;
        private Label label1;
        private TextBox tbMethod;

        private int listCount;

        public ComfortPayForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text that does not parse leaves the driver's method as it is.
        /// </summary>
        public void SetCPMethod()
        {
            try
            {
                Globals.eft.ComfortPayMethod = Convert.ToInt32(tbMethod.Text);
            }
            catch
            {
            }
        }

        public void Display(String text)
        {
            lbOut.Items.Add(text);
            if (listCount++ > 12)
            {
                lbOut.TopIndex = listCount - 12;
            }
        }

        public void OnCommandCompleteHandler(int exceptionCode, int complCommand)
        {
            Display(String.Format("Command {0} completed: {1}", complCommand, exceptionCode));
        }

        public void OnDeviceMsgEventHandler(int deviceMsgCode, string deviceMsg)
        {
            Display(String.Format("DeviceMsg {0}: {1}", deviceMsgCode, deviceMsg));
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
            this.lbOut = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbMethod = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbOut
            // 
            this.lbOut.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOut.ItemHeight = 14;
            this.lbOut.Location = new System.Drawing.Point(12, 38);
            this.lbOut.Name = "lbOut";
            this.lbOut.Size = new System.Drawing.Size(438, 200);
            this.lbOut.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Method:";
            // 
            // tbMethod
            // 
            this.tbMethod.Location = new System.Drawing.Point(64, 12);
            this.tbMethod.Name = "tbMethod";
            this.tbMethod.Size = new System.Drawing.Size(67, 20);
            this.tbMethod.TabIndex = 1;
            this.tbMethod.Text = "0";
            this.tbMethod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ComfortPayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 250);
            this.Controls.Add(this.tbMethod);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbOut);
            this.Name = "ComfortPayForm";
            this.Text = "Comfort Pay";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ComfortPayForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void ComfortPayForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Globals.frmComfortPay = null;
        }
    }
}
