/*
 * Designer part of Information: creates and lays out device, service and value group boxes, the
 * picture box and the auto request timer.
 */
namespace EMBU
{
    partial class Information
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
            this.components = new System.ComponentModel.Container();
            this.DevicegroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHardRev = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSoftVer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSerialNum = new System.Windows.Forms.TextBox();
            this.ServicegroupBox = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtManufacturer = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDeviceType = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDeviceRevision = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtShortAddres = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMinProgVersion = new System.Windows.Forms.TextBox();
            this.ValuesgroupBox = new System.Windows.Forms.GroupBox();
            this.Name1label = new System.Windows.Forms.Label();
            this.txtValue1 = new System.Windows.Forms.TextBox();
            this.Unit1label = new System.Windows.Forms.Label();
            this.Name2label = new System.Windows.Forms.Label();
            this.txtValue2 = new System.Windows.Forms.TextBox();
            this.Unit2label = new System.Windows.Forms.Label();
            this.Name3label = new System.Windows.Forms.Label();
            this.txtValue3 = new System.Windows.Forms.TextBox();
            this.Unit3label = new System.Windows.Forms.Label();
            this.Name4label = new System.Windows.Forms.Label();
            this.txtValue4 = new System.Windows.Forms.TextBox();
            this.Unit4label = new System.Windows.Forms.Label();
            this.Name5label = new System.Windows.Forms.Label();
            this.txtValue5 = new System.Windows.Forms.TextBox();
            this.Unit5label = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.StatusInfolabel = new System.Windows.Forms.Label();
            this.AutoRequestcheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.DevicegroupBox.SuspendLayout();
            this.ServicegroupBox.SuspendLayout();
            this.ValuesgroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // DevicegroupBox
            // 
            this.DevicegroupBox.Controls.Add(this.txtSerialNum);
            this.DevicegroupBox.Controls.Add(this.label4);
            this.DevicegroupBox.Controls.Add(this.txtSoftVer);
            this.DevicegroupBox.Controls.Add(this.label3);
            this.DevicegroupBox.Controls.Add(this.txtHardRev);
            this.DevicegroupBox.Controls.Add(this.label2);
            this.DevicegroupBox.Controls.Add(this.txtDeviceID);
            this.DevicegroupBox.Controls.Add(this.label1);
            this.DevicegroupBox.Location = new System.Drawing.Point(3, 3);
            this.DevicegroupBox.Name = "DevicegroupBox";
            this.DevicegroupBox.Size = new System.Drawing.Size(320, 130);
            this.DevicegroupBox.TabIndex = 0;
            this.DevicegroupBox.TabStop = false;
            this.DevicegroupBox.Text = "Прибор";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Идентификатор прибора";
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.Location = new System.Drawing.Point(180, 19);
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.ReadOnly = true;
            this.txtDeviceID.Size = new System.Drawing.Size(130, 20);
            this.txtDeviceID.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Аппаратная версия";
            // 
            // txtHardRev
            // 
            this.txtHardRev.Location = new System.Drawing.Point(180, 45);
            this.txtHardRev.Name = "txtHardRev";
            this.txtHardRev.ReadOnly = true;
            this.txtHardRev.Size = new System.Drawing.Size(130, 20);
            this.txtHardRev.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Версия ПО";
            // 
            // txtSoftVer
            // 
            this.txtSoftVer.Location = new System.Drawing.Point(180, 71);
            this.txtSoftVer.Name = "txtSoftVer";
            this.txtSoftVer.ReadOnly = true;
            this.txtSoftVer.Size = new System.Drawing.Size(130, 20);
            this.txtSoftVer.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Серийный номер";
            // 
            // txtSerialNum
            // 
            this.txtSerialNum.Location = new System.Drawing.Point(180, 97);
            this.txtSerialNum.Name = "txtSerialNum";
            this.txtSerialNum.ReadOnly = true;
            this.txtSerialNum.Size = new System.Drawing.Size(130, 20);
            this.txtSerialNum.TabIndex = 7;
            // 
            // ServicegroupBox
            // 
            this.ServicegroupBox.Controls.Add(this.txtMinProgVersion);
            this.ServicegroupBox.Controls.Add(this.label9);
            this.ServicegroupBox.Controls.Add(this.txtShortAddres);
            this.ServicegroupBox.Controls.Add(this.label8);
            this.ServicegroupBox.Controls.Add(this.txtDeviceRevision);
            this.ServicegroupBox.Controls.Add(this.label7);
            this.ServicegroupBox.Controls.Add(this.txtDeviceType);
            this.ServicegroupBox.Controls.Add(this.label6);
            this.ServicegroupBox.Controls.Add(this.txtManufacturer);
            this.ServicegroupBox.Controls.Add(this.label5);
            this.ServicegroupBox.Location = new System.Drawing.Point(3, 139);
            this.ServicegroupBox.Name = "ServicegroupBox";
            this.ServicegroupBox.Size = new System.Drawing.Size(320, 156);
            this.ServicegroupBox.TabIndex = 1;
            this.ServicegroupBox.TabStop = false;
            this.ServicegroupBox.Text = "Сервисная информация";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Производитель";
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.Location = new System.Drawing.Point(180, 19);
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.ReadOnly = true;
            this.txtManufacturer.Size = new System.Drawing.Size(130, 20);
            this.txtManufacturer.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Тип прибора";
            // 
            // txtDeviceType
            // 
            this.txtDeviceType.Location = new System.Drawing.Point(180, 45);
            this.txtDeviceType.Name = "txtDeviceType";
            this.txtDeviceType.ReadOnly = true;
            this.txtDeviceType.Size = new System.Drawing.Size(130, 20);
            this.txtDeviceType.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Ревизия прибора";
            // 
            // txtDeviceRevision
            // 
            this.txtDeviceRevision.Location = new System.Drawing.Point(180, 71);
            this.txtDeviceRevision.Name = "txtDeviceRevision";
            this.txtDeviceRevision.ReadOnly = true;
            this.txtDeviceRevision.Size = new System.Drawing.Size(130, 20);
            this.txtDeviceRevision.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Короткий адрес";
            // 
            // txtShortAddres
            // 
            this.txtShortAddres.Location = new System.Drawing.Point(180, 97);
            this.txtShortAddres.Name = "txtShortAddres";
            this.txtShortAddres.ReadOnly = true;
            this.txtShortAddres.Size = new System.Drawing.Size(130, 20);
            this.txtShortAddres.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 126);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(131, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Мин. версия программы";
            // 
            // txtMinProgVersion
            // 
            this.txtMinProgVersion.Location = new System.Drawing.Point(180, 123);
            this.txtMinProgVersion.Name = "txtMinProgVersion";
            this.txtMinProgVersion.ReadOnly = true;
            this.txtMinProgVersion.Size = new System.Drawing.Size(130, 20);
            this.txtMinProgVersion.TabIndex = 9;
            // 
            // ValuesgroupBox
            // 
            this.ValuesgroupBox.Controls.Add(this.AutoRequestcheckBox);
            this.ValuesgroupBox.Controls.Add(this.StatusInfolabel);
            this.ValuesgroupBox.Controls.Add(this.label10);
            this.ValuesgroupBox.Controls.Add(this.Unit5label);
            this.ValuesgroupBox.Controls.Add(this.txtValue5);
            this.ValuesgroupBox.Controls.Add(this.Name5label);
            this.ValuesgroupBox.Controls.Add(this.Unit4label);
            this.ValuesgroupBox.Controls.Add(this.txtValue4);
            this.ValuesgroupBox.Controls.Add(this.Name4label);
            this.ValuesgroupBox.Controls.Add(this.Unit3label);
            this.ValuesgroupBox.Controls.Add(this.txtValue3);
            this.ValuesgroupBox.Controls.Add(this.Name3label);
            this.ValuesgroupBox.Controls.Add(this.Unit2label);
            this.ValuesgroupBox.Controls.Add(this.txtValue2);
            this.ValuesgroupBox.Controls.Add(this.Name2label);
            this.ValuesgroupBox.Controls.Add(this.Unit1label);
            this.ValuesgroupBox.Controls.Add(this.txtValue1);
            this.ValuesgroupBox.Controls.Add(this.Name1label);
            this.ValuesgroupBox.Location = new System.Drawing.Point(329, 3);
            this.ValuesgroupBox.Name = "ValuesgroupBox";
            this.ValuesgroupBox.Size = new System.Drawing.Size(340, 240);
            this.ValuesgroupBox.TabIndex = 2;
            this.ValuesgroupBox.TabStop = false;
            this.ValuesgroupBox.Text = "Измеренные значения";
            // 
            // Name1label
            // 
            this.Name1label.AutoSize = true;
            this.Name1label.Location = new System.Drawing.Point(10, 22);
            this.Name1label.Name = "Name1label";
            this.Name1label.Size = new System.Drawing.Size(100, 13);
            this.Name1label.TabIndex = 0;
            // 
            // txtValue1
            // 
            this.txtValue1.Location = new System.Drawing.Point(120, 19);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.ReadOnly = true;
            this.txtValue1.Size = new System.Drawing.Size(120, 20);
            this.txtValue1.TabIndex = 1;
            // 
            // Unit1label
            // 
            this.Unit1label.AutoSize = true;
            this.Unit1label.Location = new System.Drawing.Point(250, 22);
            this.Unit1label.Name = "Unit1label";
            this.Unit1label.Size = new System.Drawing.Size(60, 13);
            this.Unit1label.TabIndex = 2;
            // 
            // Name2label
            // 
            this.Name2label.AutoSize = true;
            this.Name2label.Location = new System.Drawing.Point(10, 48);
            this.Name2label.Name = "Name2label";
            this.Name2label.Size = new System.Drawing.Size(100, 13);
            this.Name2label.TabIndex = 3;
            // 
            // txtValue2
            // 
            this.txtValue2.Location = new System.Drawing.Point(120, 45);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.ReadOnly = true;
            this.txtValue2.Size = new System.Drawing.Size(120, 20);
            this.txtValue2.TabIndex = 4;
            // 
            // Unit2label
            // 
            this.Unit2label.AutoSize = true;
            this.Unit2label.Location = new System.Drawing.Point(250, 48);
            this.Unit2label.Name = "Unit2label";
            this.Unit2label.Size = new System.Drawing.Size(60, 13);
            this.Unit2label.TabIndex = 5;
            // 
            // Name3label
            // 
            this.Name3label.AutoSize = true;
            this.Name3label.Location = new System.Drawing.Point(10, 74);
            this.Name3label.Name = "Name3label";
            this.Name3label.Size = new System.Drawing.Size(100, 13);
            this.Name3label.TabIndex = 6;
            // 
            // txtValue3
            // 
            this.txtValue3.Location = new System.Drawing.Point(120, 71);
            this.txtValue3.Name = "txtValue3";
            this.txtValue3.ReadOnly = true;
            this.txtValue3.Size = new System.Drawing.Size(120, 20);
            this.txtValue3.TabIndex = 7;
            // 
            // Unit3label
            // 
            this.Unit3label.AutoSize = true;
            this.Unit3label.Location = new System.Drawing.Point(250, 74);
            this.Unit3label.Name = "Unit3label";
            this.Unit3label.Size = new System.Drawing.Size(60, 13);
            this.Unit3label.TabIndex = 8;
            // 
            // Name4label
            // 
            this.Name4label.AutoSize = true;
            this.Name4label.Location = new System.Drawing.Point(10, 100);
            this.Name4label.Name = "Name4label";
            this.Name4label.Size = new System.Drawing.Size(100, 13);
            this.Name4label.TabIndex = 9;
            // 
            // txtValue4
            // 
            this.txtValue4.Location = new System.Drawing.Point(120, 97);
            this.txtValue4.Name = "txtValue4";
            this.txtValue4.ReadOnly = true;
            this.txtValue4.Size = new System.Drawing.Size(120, 20);
            this.txtValue4.TabIndex = 10;
            // 
            // Unit4label
            // 
            this.Unit4label.AutoSize = true;
            this.Unit4label.Location = new System.Drawing.Point(250, 100);
            this.Unit4label.Name = "Unit4label";
            this.Unit4label.Size = new System.Drawing.Size(60, 13);
            this.Unit4label.TabIndex = 11;
            // 
            // Name5label
            // 
            this.Name5label.AutoSize = true;
            this.Name5label.Location = new System.Drawing.Point(10, 126);
            this.Name5label.Name = "Name5label";
            this.Name5label.Size = new System.Drawing.Size(100, 13);
            this.Name5label.TabIndex = 12;
            // 
            // txtValue5
            // 
            this.txtValue5.Location = new System.Drawing.Point(120, 123);
            this.txtValue5.Name = "txtValue5";
            this.txtValue5.ReadOnly = true;
            this.txtValue5.Size = new System.Drawing.Size(120, 20);
            this.txtValue5.TabIndex = 13;
            // 
            // Unit5label
            // 
            this.Unit5label.AutoSize = true;
            this.Unit5label.Location = new System.Drawing.Point(250, 126);
            this.Unit5label.Name = "Unit5label";
            this.Unit5label.Size = new System.Drawing.Size(60, 13);
            this.Unit5label.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 157);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Статус:";
            // 
            // StatusInfolabel
            // 
            this.StatusInfolabel.Location = new System.Drawing.Point(60, 157);
            this.StatusInfolabel.Name = "StatusInfolabel";
            this.StatusInfolabel.Size = new System.Drawing.Size(270, 45);
            this.StatusInfolabel.TabIndex = 16;
            // 
            // AutoRequestcheckBox
            // 
            this.AutoRequestcheckBox.AutoSize = true;
            this.AutoRequestcheckBox.Location = new System.Drawing.Point(10, 210);
            this.AutoRequestcheckBox.Name = "AutoRequestcheckBox";
            this.AutoRequestcheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRequestcheckBox.TabIndex = 17;
            this.AutoRequestcheckBox.Text = "Автоопрос";
            this.AutoRequestcheckBox.UseVisualStyleBackColor = true;
            this.AutoRequestcheckBox.CheckedChanged += new System.EventHandler(this.AutoRequestcheckBox_CheckedChanged);
            // 
            // pictureBoxInfo
            // 
            this.pictureBoxInfo.Location = new System.Drawing.Point(675, 9);
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.Size = new System.Drawing.Size(180, 180);
            this.pictureBoxInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxInfo.TabIndex = 3;
            this.pictureBoxInfo.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Information
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxInfo);
            this.Controls.Add(this.ValuesgroupBox);
            this.Controls.Add(this.ServicegroupBox);
            this.Controls.Add(this.DevicegroupBox);
            this.Name = "Information";
            this.Size = new System.Drawing.Size(867, 404);
            this.DevicegroupBox.ResumeLayout(false);
            this.DevicegroupBox.PerformLayout();
            this.ServicegroupBox.ResumeLayout(false);
            this.ServicegroupBox.PerformLayout();
            this.ValuesgroupBox.ResumeLayout(false);
            this.ValuesgroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox DevicegroupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHardRev;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSoftVer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSerialNum;
        private System.Windows.Forms.GroupBox ServicegroupBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtManufacturer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDeviceType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDeviceRevision;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtShortAddres;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMinProgVersion;
        private System.Windows.Forms.GroupBox ValuesgroupBox;
        private System.Windows.Forms.Label Name1label;
        private System.Windows.Forms.TextBox txtValue1;
        private System.Windows.Forms.Label Unit1label;
        private System.Windows.Forms.Label Name2label;
        private System.Windows.Forms.TextBox txtValue2;
        private System.Windows.Forms.Label Unit2label;
        private System.Windows.Forms.Label Name3label;
        private System.Windows.Forms.TextBox txtValue3;
        private System.Windows.Forms.Label Unit3label;
        private System.Windows.Forms.Label Name4label;
        private System.Windows.Forms.TextBox txtValue4;
        private System.Windows.Forms.Label Unit4label;
        private System.Windows.Forms.Label Name5label;
        private System.Windows.Forms.TextBox txtValue5;
        private System.Windows.Forms.Label Unit5label;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label StatusInfolabel;
        private System.Windows.Forms.CheckBox AutoRequestcheckBox;
        public System.Windows.Forms.PictureBox pictureBoxInfo;
        private System.Windows.Forms.Timer timer1;
    }
}
