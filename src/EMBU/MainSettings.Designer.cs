/*
 * Designer part of MainSettings: creates and lays out configuration combo box, three density boxes
 * and the read and write buttons.
 */
namespace EMBU
{
    partial class MainSettings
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
            this.MainSettingsgroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ConfigurationcomboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDensityMedium = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDensityUpper = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDensityDown = new System.Windows.Forms.TextBox();
            this.ReadButton = new System.Windows.Forms.Button();
            this.WriteButton = new System.Windows.Forms.Button();
            this.MainSettingsgroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainSettingsgroupBox
            // 
            this.MainSettingsgroupBox.Controls.Add(this.WriteButton);
            this.MainSettingsgroupBox.Controls.Add(this.ReadButton);
            this.MainSettingsgroupBox.Controls.Add(this.txtDensityDown);
            this.MainSettingsgroupBox.Controls.Add(this.label4);
            this.MainSettingsgroupBox.Controls.Add(this.txtDensityUpper);
            this.MainSettingsgroupBox.Controls.Add(this.label3);
            this.MainSettingsgroupBox.Controls.Add(this.txtDensityMedium);
            this.MainSettingsgroupBox.Controls.Add(this.label2);
            this.MainSettingsgroupBox.Controls.Add(this.ConfigurationcomboBox);
            this.MainSettingsgroupBox.Controls.Add(this.label1);
            this.MainSettingsgroupBox.Location = new System.Drawing.Point(3, 3);
            this.MainSettingsgroupBox.Name = "MainSettingsgroupBox";
            this.MainSettingsgroupBox.Size = new System.Drawing.Size(360, 185);
            this.MainSettingsgroupBox.TabIndex = 0;
            this.MainSettingsgroupBox.TabStop = false;
            this.MainSettingsgroupBox.Text = "Основные настройки";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Конфигурация";
            // 
            // ConfigurationcomboBox
            // 
            this.ConfigurationcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConfigurationcomboBox.FormattingEnabled = true;
            this.ConfigurationcomboBox.Items.AddRange(new object[] {
            "Одна среда",
            "Две среды"});
            this.ConfigurationcomboBox.Location = new System.Drawing.Point(200, 22);
            this.ConfigurationcomboBox.Name = "ConfigurationcomboBox";
            this.ConfigurationcomboBox.Size = new System.Drawing.Size(140, 21);
            this.ConfigurationcomboBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Плотность среды";
            // 
            // txtDensityMedium
            // 
            this.txtDensityMedium.Location = new System.Drawing.Point(200, 53);
            this.txtDensityMedium.Name = "txtDensityMedium";
            this.txtDensityMedium.Size = new System.Drawing.Size(140, 20);
            this.txtDensityMedium.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Плотность верхней среды";
            // 
            // txtDensityUpper
            // 
            this.txtDensityUpper.Location = new System.Drawing.Point(200, 84);
            this.txtDensityUpper.Name = "txtDensityUpper";
            this.txtDensityUpper.Size = new System.Drawing.Size(140, 20);
            this.txtDensityUpper.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Плотность нижней среды";
            // 
            // txtDensityDown
            // 
            this.txtDensityDown.Location = new System.Drawing.Point(200, 115);
            this.txtDensityDown.Name = "txtDensityDown";
            this.txtDensityDown.Size = new System.Drawing.Size(140, 20);
            this.txtDensityDown.TabIndex = 7;
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(10, 150);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 8;
            this.ReadButton.Text = "Считать";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // WriteButton
            // 
            this.WriteButton.Location = new System.Drawing.Point(100, 150);
            this.WriteButton.Name = "WriteButton";
            this.WriteButton.Size = new System.Drawing.Size(75, 23);
            this.WriteButton.TabIndex = 9;
            this.WriteButton.Text = "Записать";
            this.WriteButton.UseVisualStyleBackColor = true;
            this.WriteButton.Click += new System.EventHandler(this.WriteButton_Click);
            // 
            // MainSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainSettingsgroupBox);
            this.Name = "MainSettings";
            this.Size = new System.Drawing.Size(867, 404);
            this.MainSettingsgroupBox.ResumeLayout(false);
            this.MainSettingsgroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox MainSettingsgroupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ConfigurationcomboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDensityMedium;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDensityUpper;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDensityDown;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.Button WriteButton;
    }
}
