namespace JalriRel
{
    partial class PetrolForm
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

        private void InitializeComponent()
        {
            this.lbInfo = new System.Windows.Forms.Label();
            this.gbCardInfo = new System.Windows.Forms.GroupBox();
            this.tbPAN = new System.Windows.Forms.TextBox();
            this.tbHash = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbCardLanguage = new System.Windows.Forms.TextBox();
            this.tbAppName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbProcTarget = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btSetItem2 = new System.Windows.Forms.Button();
            this.btSetItem1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbCarNumber = new System.Windows.Forms.TextBox();
            this.tbFleetID = new System.Windows.Forms.TextBox();
            this.tbMileage = new System.Windows.Forms.TextBox();
            this.tbDriverNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbRestrictionCodes = new System.Windows.Forms.TextBox();
            this.gbStartTrx = new System.Windows.Forms.GroupBox();
            this.btContPetrol = new System.Windows.Forms.Button();
            this.btInitPetrol = new System.Windows.Forms.Button();
            this.gbDialog = new System.Windows.Forms.GroupBox();
            this.tbDialogResource = new System.Windows.Forms.TextBox();
            this.btShowDialog = new System.Windows.Forms.Button();
            this.btCloseDialog = new System.Windows.Forms.Button();
            this.btOpenDialog = new System.Windows.Forms.Button();
            this.gbTrxOutdoor = new System.Windows.Forms.GroupBox();
            this.btReversal = new System.Windows.Forms.Button();
            this.btEjectCard = new System.Windows.Forms.Button();
            this.btFinalize = new System.Windows.Forms.Button();
            this.btPreauth = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btSetCommand1 = new System.Windows.Forms.Button();
            this.btSetCommand2 = new System.Windows.Forms.Button();
            this.btSendCommand = new System.Windows.Forms.Button();
            this.btReadResponse = new System.Windows.Forms.Button();
            this.gbCardInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbStartTrx.SuspendLayout();
            this.gbDialog.SuspendLayout();
            this.gbTrxOutdoor.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.BackColor = System.Drawing.SystemColors.Info;
            this.lbInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbInfo.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbInfo.Location = new System.Drawing.Point(11, 283);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(348, 17);
            this.lbInfo.TabIndex = 23;
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbCardInfo
            // 
            this.gbCardInfo.Controls.Add(this.tbPAN);
            this.gbCardInfo.Controls.Add(this.tbHash);
            this.gbCardInfo.Controls.Add(this.label11);
            this.gbCardInfo.Controls.Add(this.tbCardLanguage);
            this.gbCardInfo.Controls.Add(this.tbAppName);
            this.gbCardInfo.Controls.Add(this.label12);
            this.gbCardInfo.Controls.Add(this.label8);
            this.gbCardInfo.Controls.Add(this.label7);
            this.gbCardInfo.Controls.Add(this.tbProcTarget);
            this.gbCardInfo.Controls.Add(this.label6);
            this.gbCardInfo.Location = new System.Drawing.Point(17, 312);
            this.gbCardInfo.Name = "gbCardInfo";
            this.gbCardInfo.Size = new System.Drawing.Size(342, 159);
            this.gbCardInfo.TabIndex = 31;
            this.gbCardInfo.TabStop = false;
            this.gbCardInfo.Text = "Card Infos";
            // 
            // tbPAN
            // 
            this.tbPAN.Location = new System.Drawing.Point(66, 129);
            this.tbPAN.Name = "tbPAN";
            this.tbPAN.Size = new System.Drawing.Size(270, 20);
            this.tbPAN.TabIndex = 3;
            // 
            // tbHash
            // 
            this.tbHash.Location = new System.Drawing.Point(66, 100);
            this.tbHash.Name = "tbHash";
            this.tbHash.Size = new System.Drawing.Size(270, 20);
            this.tbHash.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 132);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "PAN:";
            // 
            // tbCardLanguage
            // 
            this.tbCardLanguage.Location = new System.Drawing.Point(135, 74);
            this.tbCardLanguage.Name = "tbCardLanguage";
            this.tbCardLanguage.Size = new System.Drawing.Size(201, 20);
            this.tbCardLanguage.TabIndex = 3;
            // 
            // tbAppName
            // 
            this.tbAppName.Location = new System.Drawing.Point(135, 48);
            this.tbAppName.Name = "tbAppName";
            this.tbAppName.Size = new System.Drawing.Size(201, 20);
            this.tbAppName.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(21, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Card Language:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Hash:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "ApplicationName:";
            // 
            // tbProcTarget
            // 
            this.tbProcTarget.Location = new System.Drawing.Point(135, 18);
            this.tbProcTarget.Name = "tbProcTarget";
            this.tbProcTarget.Size = new System.Drawing.Size(100, 20);
            this.tbProcTarget.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Processing Target:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btSetItem2);
            this.groupBox1.Controls.Add(this.btSetItem1);
            this.groupBox1.Location = new System.Drawing.Point(388, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 102);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SaleItems";
            // 
            // btSetItem2
            // 
            this.btSetItem2.Location = new System.Drawing.Point(15, 52);
            this.btSetItem2.Name = "btSetItem2";
            this.btSetItem2.Size = new System.Drawing.Size(75, 23);
            this.btSetItem2.TabIndex = 1;
            this.btSetItem2.Text = "SetItem2";
            this.btSetItem2.UseVisualStyleBackColor = true;
            this.btSetItem2.Click += new System.EventHandler(this.btSetItem2_Click);
            // 
            // btSetItem1
            // 
            this.btSetItem1.Location = new System.Drawing.Point(15, 21);
            this.btSetItem1.Name = "btSetItem1";
            this.btSetItem1.Size = new System.Drawing.Size(75, 23);
            this.btSetItem1.TabIndex = 0;
            this.btSetItem1.Text = "SetItem1";
            this.btSetItem1.UseVisualStyleBackColor = true;
            this.btSetItem1.Click += new System.EventHandler(this.btSetItem1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbCarNumber);
            this.groupBox2.Controls.Add(this.tbFleetID);
            this.groupBox2.Controls.Add(this.tbMileage);
            this.groupBox2.Controls.Add(this.tbDriverNumber);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.tbRestrictionCodes);
            this.groupBox2.Location = new System.Drawing.Point(388, 287);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 184);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Extra Values in Response";
            // 
            // tbCarNumber
            // 
            this.tbCarNumber.Location = new System.Drawing.Point(86, 158);
            this.tbCarNumber.Name = "tbCarNumber";
            this.tbCarNumber.Size = new System.Drawing.Size(100, 20);
            this.tbCarNumber.TabIndex = 30;
            // 
            // tbFleetID
            // 
            this.tbFleetID.Location = new System.Drawing.Point(86, 132);
            this.tbFleetID.Name = "tbFleetID";
            this.tbFleetID.Size = new System.Drawing.Size(100, 20);
            this.tbFleetID.TabIndex = 30;
            // 
            // tbMileage
            // 
            this.tbMileage.Location = new System.Drawing.Point(86, 108);
            this.tbMileage.Name = "tbMileage";
            this.tbMileage.Size = new System.Drawing.Size(100, 20);
            this.tbMileage.TabIndex = 31;
            // 
            // tbDriverNumber
            // 
            this.tbDriverNumber.Location = new System.Drawing.Point(86, 83);
            this.tbDriverNumber.Name = "tbDriverNumber";
            this.tbDriverNumber.Size = new System.Drawing.Size(100, 20);
            this.tbDriverNumber.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 165);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "CarNumber:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 135);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 13);
            this.label16.TabIndex = 28;
            this.label16.Text = "FleetID:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 110);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 13);
            this.label15.TabIndex = 27;
            this.label15.Text = "Mileage:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 86);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 13);
            this.label14.TabIndex = 29;
            this.label14.Text = "DriverNumber:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "RestrictionCodes:";
            // 
            // tbRestrictionCodes
            // 
            this.tbRestrictionCodes.Location = new System.Drawing.Point(10, 47);
            this.tbRestrictionCodes.Multiline = true;
            this.tbRestrictionCodes.Name = "tbRestrictionCodes";
            this.tbRestrictionCodes.Size = new System.Drawing.Size(176, 28);
            this.tbRestrictionCodes.TabIndex = 25;
            // 
            // gbStartTrx
            // 
            this.gbStartTrx.Controls.Add(this.btContPetrol);
            this.gbStartTrx.Controls.Add(this.btInitPetrol);
            this.gbStartTrx.Location = new System.Drawing.Point(392, 22);
            this.gbStartTrx.Name = "gbStartTrx";
            this.gbStartTrx.Size = new System.Drawing.Size(184, 54);
            this.gbStartTrx.TabIndex = 37;
            this.gbStartTrx.TabStop = false;
            this.gbStartTrx.Text = "Start Trx Indoor";
            // 
            // btContPetrol
            // 
            this.btContPetrol.Location = new System.Drawing.Point(95, 23);
            this.btContPetrol.Name = "btContPetrol";
            this.btContPetrol.Size = new System.Drawing.Size(75, 23);
            this.btContPetrol.TabIndex = 1;
            this.btContPetrol.Text = "Cont. Petrol";
            this.btContPetrol.UseVisualStyleBackColor = true;
            this.btContPetrol.Click += new System.EventHandler(this.btContPetrol_Click);
            // 
            // btInitPetrol
            // 
            this.btInitPetrol.Location = new System.Drawing.Point(14, 23);
            this.btInitPetrol.Name = "btInitPetrol";
            this.btInitPetrol.Size = new System.Drawing.Size(75, 23);
            this.btInitPetrol.TabIndex = 0;
            this.btInitPetrol.Text = "Init Petrol";
            this.btInitPetrol.UseVisualStyleBackColor = true;
            this.btInitPetrol.Click += new System.EventHandler(this.btInitPetrol_Click);
            // 
            // gbDialog
            // 
            this.gbDialog.Controls.Add(this.tbDialogResource);
            this.gbDialog.Controls.Add(this.btShowDialog);
            this.gbDialog.Controls.Add(this.btCloseDialog);
            this.gbDialog.Controls.Add(this.btOpenDialog);
            this.gbDialog.Location = new System.Drawing.Point(17, 12);
            this.gbDialog.Name = "gbDialog";
            this.gbDialog.Size = new System.Drawing.Size(308, 112);
            this.gbDialog.TabIndex = 38;
            this.gbDialog.TabStop = false;
            this.gbDialog.Text = "Dialog";
            // 
            // tbDialogResource
            // 
            this.tbDialogResource.Location = new System.Drawing.Point(4, 64);
            this.tbDialogResource.Name = "tbDialogResource";
            this.tbDialogResource.Size = new System.Drawing.Size(77, 20);
            this.tbDialogResource.TabIndex = 3;
            this.tbDialogResource.Text = "1018";
            // 
            // btShowDialog
            // 
            this.btShowDialog.Location = new System.Drawing.Point(87, 64);
            this.btShowDialog.Name = "btShowDialog";
            this.btShowDialog.Size = new System.Drawing.Size(75, 23);
            this.btShowDialog.TabIndex = 2;
            this.btShowDialog.Text = "Show Dialog";
            this.btShowDialog.UseVisualStyleBackColor = true;
            this.btShowDialog.Click += new System.EventHandler(this.btShowDialog_Click);
            // 
            // btCloseDialog
            // 
            this.btCloseDialog.Location = new System.Drawing.Point(87, 19);
            this.btCloseDialog.Name = "btCloseDialog";
            this.btCloseDialog.Size = new System.Drawing.Size(75, 23);
            this.btCloseDialog.TabIndex = 1;
            this.btCloseDialog.Text = "Close Dialog";
            this.btCloseDialog.UseVisualStyleBackColor = true;
            this.btCloseDialog.Click += new System.EventHandler(this.btCloseDialog_Click);
            // 
            // btOpenDialog
            // 
            this.btOpenDialog.Location = new System.Drawing.Point(6, 19);
            this.btOpenDialog.Name = "btOpenDialog";
            this.btOpenDialog.Size = new System.Drawing.Size(75, 23);
            this.btOpenDialog.TabIndex = 0;
            this.btOpenDialog.Text = "Open Dialog";
            this.btOpenDialog.UseVisualStyleBackColor = true;
            this.btOpenDialog.Click += new System.EventHandler(this.btOpenDialog_Click);
            // 
            // gbTrxOutdoor
            // 
            this.gbTrxOutdoor.Controls.Add(this.btReversal);
            this.gbTrxOutdoor.Controls.Add(this.btEjectCard);
            this.gbTrxOutdoor.Controls.Add(this.btFinalize);
            this.gbTrxOutdoor.Controls.Add(this.btPreauth);
            this.gbTrxOutdoor.Location = new System.Drawing.Point(392, 82);
            this.gbTrxOutdoor.Name = "gbTrxOutdoor";
            this.gbTrxOutdoor.Size = new System.Drawing.Size(183, 76);
            this.gbTrxOutdoor.TabIndex = 39;
            this.gbTrxOutdoor.TabStop = false;
            this.gbTrxOutdoor.Text = "Trx Outdoor";
            // 
            // btReversal
            // 
            this.btReversal.Location = new System.Drawing.Point(95, 48);
            this.btReversal.Name = "btReversal";
            this.btReversal.Size = new System.Drawing.Size(75, 23);
            this.btReversal.TabIndex = 3;
            this.btReversal.Text = "Reversal";
            this.btReversal.UseVisualStyleBackColor = true;
            this.btReversal.Click += new System.EventHandler(this.btReversal_Click);
            // 
            // btEjectCard
            // 
            this.btEjectCard.Location = new System.Drawing.Point(17, 49);
            this.btEjectCard.Name = "btEjectCard";
            this.btEjectCard.Size = new System.Drawing.Size(75, 23);
            this.btEjectCard.TabIndex = 2;
            this.btEjectCard.Text = "EjectCard";
            this.btEjectCard.UseVisualStyleBackColor = true;
            this.btEjectCard.Click += new System.EventHandler(this.btEjectCard_Click);
            // 
            // btFinalize
            // 
            this.btFinalize.Location = new System.Drawing.Point(95, 19);
            this.btFinalize.Name = "btFinalize";
            this.btFinalize.Size = new System.Drawing.Size(75, 23);
            this.btFinalize.TabIndex = 1;
            this.btFinalize.Text = "Finalize";
            this.btFinalize.UseVisualStyleBackColor = true;
            this.btFinalize.Click += new System.EventHandler(this.btFinalize_Click);
            // 
            // btPreauth
            // 
            this.btPreauth.Location = new System.Drawing.Point(14, 18);
            this.btPreauth.Name = "btPreauth";
            this.btPreauth.Size = new System.Drawing.Size(75, 23);
            this.btPreauth.TabIndex = 0;
            this.btPreauth.Text = "Pre Auth";
            this.btPreauth.UseVisualStyleBackColor = true;
            this.btPreauth.Click += new System.EventHandler(this.btPreauth_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btReadResponse);
            this.groupBox3.Controls.Add(this.btSendCommand);
            this.groupBox3.Controls.Add(this.btSetCommand2);
            this.groupBox3.Controls.Add(this.btSetCommand1);
            this.groupBox3.Location = new System.Drawing.Point(18, 131);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(307, 108);
            this.groupBox3.TabIndex = 40;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "CardCommand";
            // 
            // btSetCommand1
            // 
            this.btSetCommand1.Location = new System.Drawing.Point(14, 22);
            this.btSetCommand1.Name = "btSetCommand1";
            this.btSetCommand1.Size = new System.Drawing.Size(89, 23);
            this.btSetCommand1.TabIndex = 0;
            this.btSetCommand1.Text = "SetCommand1";
            this.btSetCommand1.UseVisualStyleBackColor = true;
            this.btSetCommand1.Click += new System.EventHandler(this.btSetCommand1_Click);
            // 
            // btSetCommand2
            // 
            this.btSetCommand2.Location = new System.Drawing.Point(15, 59);
            this.btSetCommand2.Name = "btSetCommand2";
            this.btSetCommand2.Size = new System.Drawing.Size(88, 23);
            this.btSetCommand2.TabIndex = 1;
            this.btSetCommand2.Text = "SetCommand2";
            this.btSetCommand2.UseVisualStyleBackColor = true;
            this.btSetCommand2.Click += new System.EventHandler(this.btSetCommand2_Click);
            // 
            // btSendCommand
            // 
            this.btSendCommand.Location = new System.Drawing.Point(155, 26);
            this.btSendCommand.Name = "btSendCommand";
            this.btSendCommand.Size = new System.Drawing.Size(101, 23);
            this.btSendCommand.TabIndex = 2;
            this.btSendCommand.Text = "Send Command";
            this.btSendCommand.UseVisualStyleBackColor = true;
            this.btSendCommand.Click += new System.EventHandler(this.btSendCommand_Click);
            // 
            // btReadResponse
            // 
            this.btReadResponse.Location = new System.Drawing.Point(155, 60);
            this.btReadResponse.Name = "btReadResponse";
            this.btReadResponse.Size = new System.Drawing.Size(101, 23);
            this.btReadResponse.TabIndex = 3;
            this.btReadResponse.Text = "Read Response";
            this.btReadResponse.UseVisualStyleBackColor = true;
            this.btReadResponse.Click += new System.EventHandler(this.btReadResponse_Click);
            // 
            // PetrolForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 486);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gbTrxOutdoor);
            this.Controls.Add(this.gbDialog);
            this.Controls.Add(this.gbStartTrx);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbCardInfo);
            this.Controls.Add(this.lbInfo);
            this.Name = "PetrolForm";
            this.Text = "PetrolForm";
            this.Load += new System.EventHandler(this.PetrolForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PetrolForm_FormClosed);
            this.gbCardInfo.ResumeLayout(false);
            this.gbCardInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbStartTrx.ResumeLayout(false);
            this.gbDialog.ResumeLayout(false);
            this.gbDialog.PerformLayout();
            this.gbTrxOutdoor.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.GroupBox gbCardInfo;
        private System.Windows.Forms.TextBox tbProcTarget;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbAppName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbHash;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbPAN;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbCardLanguage;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btSetItem1;
        private System.Windows.Forms.Button btSetItem2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbRestrictionCodes;
        private System.Windows.Forms.GroupBox gbStartTrx;
        private System.Windows.Forms.Button btInitPetrol;
        private System.Windows.Forms.Button btContPetrol;
        private System.Windows.Forms.GroupBox gbDialog;
        private System.Windows.Forms.Button btCloseDialog;
        private System.Windows.Forms.Button btOpenDialog;
        private System.Windows.Forms.Button btShowDialog;
        private System.Windows.Forms.TextBox tbDialogResource;
        private System.Windows.Forms.GroupBox gbTrxOutdoor;
        private System.Windows.Forms.Button btFinalize;
        private System.Windows.Forms.Button btPreauth;
        private System.Windows.Forms.Button btEjectCard;
        private System.Windows.Forms.Button btReversal;
        private System.Windows.Forms.TextBox tbCarNumber;
        private System.Windows.Forms.TextBox tbFleetID;
        private System.Windows.Forms.TextBox tbMileage;
        private System.Windows.Forms.TextBox tbDriverNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btSetCommand1;
        private System.Windows.Forms.Button btSetCommand2;
        private System.Windows.Forms.Button btSendCommand;
        private System.Windows.Forms.Button btReadResponse;
    }
}
