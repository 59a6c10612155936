/*
 * Designer part of ConnectForm: creates and lays out port, baud rate, polling address and
 * protocol.
 */
namespace EMBU
{
    partial class ConnectForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.PortcomboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BaudRatecomboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.AddressnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.ProtocolcomboBox = new System.Windows.Forms.ComboBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.OffButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.AddressnumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Порт";
            // 
            // PortcomboBox
            // 
            this.PortcomboBox.FormattingEnabled = true;
            this.PortcomboBox.Location = new System.Drawing.Point(120, 12);
            this.PortcomboBox.Name = "PortcomboBox";
            this.PortcomboBox.Size = new System.Drawing.Size(140, 21);
            this.PortcomboBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Скорость";
            // 
            // BaudRatecomboBox
            // 
            this.BaudRatecomboBox.FormattingEnabled = true;
            this.BaudRatecomboBox.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.BaudRatecomboBox.Location = new System.Drawing.Point(120, 39);
            this.BaudRatecomboBox.Name = "BaudRatecomboBox";
            this.BaudRatecomboBox.Size = new System.Drawing.Size(140, 21);
            this.BaudRatecomboBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Адрес опроса";
            // 
            // AddressnumericUpDown
            // 
            this.AddressnumericUpDown.Location = new System.Drawing.Point(120, 66);
            this.AddressnumericUpDown.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.AddressnumericUpDown.Name = "AddressnumericUpDown";
            this.AddressnumericUpDown.Size = new System.Drawing.Size(140, 20);
            this.AddressnumericUpDown.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Протокол";
            // 
            // ProtocolcomboBox
            // 
            this.ProtocolcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProtocolcomboBox.FormattingEnabled = true;
            this.ProtocolcomboBox.Location = new System.Drawing.Point(120, 92);
            this.ProtocolcomboBox.Name = "ProtocolcomboBox";
            this.ProtocolcomboBox.Size = new System.Drawing.Size(140, 21);
            this.ProtocolcomboBox.TabIndex = 7;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(12, 130);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "ОК";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // OffButton
            // 
            this.OffButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OffButton.Location = new System.Drawing.Point(185, 130);
            this.OffButton.Name = "OffButton";
            this.OffButton.Size = new System.Drawing.Size(75, 23);
            this.OffButton.TabIndex = 9;
            this.OffButton.Text = "Отмена";
            this.OffButton.UseVisualStyleBackColor = true;
            // 
            // ConnectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 165);
            this.Controls.Add(this.OffButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ProtocolcomboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.AddressnumericUpDown);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BaudRatecomboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PortcomboBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки подключения";
            ((System.ComponentModel.ISupportInitialize)(this.AddressnumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox PortcomboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox BaudRatecomboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown AddressnumericUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ProtocolcomboBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button OffButton;
    }
}
