/*
 * Designer part of Setting: creates and lays out read-only configuration and density boxes and the
 * write button.
 */
namespace EMBU
{
    partial class Setting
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
            this.SettinggroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtConfiguration = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDensityMedium = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDensityUpper = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDensityDown = new System.Windows.Forms.TextBox();
            this.WriteButton = new System.Windows.Forms.Button();
            this.SettinggroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SettinggroupBox
            // 
            this.SettinggroupBox.Controls.Add(this.WriteButton);
            this.SettinggroupBox.Controls.Add(this.txtDensityDown);
            this.SettinggroupBox.Controls.Add(this.label4);
            this.SettinggroupBox.Controls.Add(this.txtDensityUpper);
            this.SettinggroupBox.Controls.Add(this.label3);
            this.SettinggroupBox.Controls.Add(this.txtDensityMedium);
            this.SettinggroupBox.Controls.Add(this.label2);
            this.SettinggroupBox.Controls.Add(this.txtConfiguration);
            this.SettinggroupBox.Controls.Add(this.label1);
            this.SettinggroupBox.Location = new System.Drawing.Point(3, 3);
            this.SettinggroupBox.Name = "SettinggroupBox";
            this.SettinggroupBox.Size = new System.Drawing.Size(360, 185);
            this.SettinggroupBox.TabIndex = 0;
            this.SettinggroupBox.TabStop = false;
            this.SettinggroupBox.Text = "Настройки в программе";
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
            // txtConfiguration
            // 
            this.txtConfiguration.Location = new System.Drawing.Point(200, 22);
            this.txtConfiguration.Name = "txtConfiguration";
            this.txtConfiguration.ReadOnly = true;
            this.txtConfiguration.Size = new System.Drawing.Size(140, 20);
            this.txtConfiguration.TabIndex = 1;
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
            this.txtDensityMedium.ReadOnly = true;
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
            this.txtDensityUpper.ReadOnly = true;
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
            this.txtDensityDown.ReadOnly = true;
            this.txtDensityDown.Size = new System.Drawing.Size(140, 20);
            this.txtDensityDown.TabIndex = 7;
            // 
            // WriteButton
            // 
            this.WriteButton.Location = new System.Drawing.Point(10, 150);
            this.WriteButton.Name = "WriteButton";
            this.WriteButton.Size = new System.Drawing.Size(130, 23);
            this.WriteButton.TabIndex = 8;
            this.WriteButton.Text = "Записать в прибор";
            this.WriteButton.UseVisualStyleBackColor = true;
            this.WriteButton.Click += new System.EventHandler(this.WriteButton_Click);
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SettinggroupBox);
            this.Name = "Setting";
            this.Size = new System.Drawing.Size(867, 404);
            this.SettinggroupBox.ResumeLayout(false);
            this.SettinggroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox SettinggroupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtConfiguration;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDensityMedium;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDensityUpper;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDensityDown;
        private System.Windows.Forms.Button WriteButton;
    }
}
