namespace JalriRel
{
    partial class MobileLoadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.btAppList = new System.Windows.Forms.Button();
            this.lbServices = new System.Windows.Forms.ListBox();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btAppList
            // 
            this.btAppList.Location = new System.Drawing.Point(10, 10);
            this.btAppList.Name = "btAppList";
            this.btAppList.Size = new System.Drawing.Size(75, 23);
            this.btAppList.TabIndex = 0;
            this.btAppList.Text = "Services";
            this.btAppList.UseVisualStyleBackColor = true;
            this.btAppList.Click += new System.EventHandler(this.btAppList_Click);
            // 
            // lbServices
            // 
            this.lbServices.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbServices.FormattingEnabled = true;
            this.lbServices.ItemHeight = 14;
            this.lbServices.Location = new System.Drawing.Point(10, 39);
            this.lbServices.Name = "lbServices";
            this.lbServices.Size = new System.Drawing.Size(259, 88);
            this.lbServices.TabIndex = 1;
            // 
            // cbService
            // 
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(56, 149);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(213, 21);
            this.cbService.TabIndex = 2;
            this.cbService.SelectedIndexChanged += new System.EventHandler(this.cbService_SelectedIndexChanged);
            this.cbService.TextChanged += new System.EventHandler(this.cbService_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Issuer:";
            // 
            // MobileLoadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 192);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbService);
            this.Controls.Add(this.lbServices);
            this.Controls.Add(this.btAppList);
            this.Name = "MobileLoadForm";
            this.Text = "Mobile Load";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MobileLoadForm_FormClosed);
            this.Load += new System.EventHandler(this.MobileLoadForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btAppList;
        private System.Windows.Forms.ListBox lbServices;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.Label label1;
    }
}
