/*
 * Designer part of Calibration: creates and lays out read-only calibration points, the read and
 * point buttons and the result label.
 */
namespace EMBU
{
    partial class Calibration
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
            this.CalibrationgroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLowPoint = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHighPoint = new System.Windows.Forms.TextBox();
            this.ReadButton = new System.Windows.Forms.Button();
            this.LowPointButton = new System.Windows.Forms.Button();
            this.HighPointButton = new System.Windows.Forms.Button();
            this.Commandlabel = new System.Windows.Forms.Label();
            this.CalibrationgroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CalibrationgroupBox
            // 
            this.CalibrationgroupBox.Controls.Add(this.Commandlabel);
            this.CalibrationgroupBox.Controls.Add(this.HighPointButton);
            this.CalibrationgroupBox.Controls.Add(this.LowPointButton);
            this.CalibrationgroupBox.Controls.Add(this.ReadButton);
            this.CalibrationgroupBox.Controls.Add(this.txtHighPoint);
            this.CalibrationgroupBox.Controls.Add(this.label2);
            this.CalibrationgroupBox.Controls.Add(this.txtLowPoint);
            this.CalibrationgroupBox.Controls.Add(this.label1);
            this.CalibrationgroupBox.Location = new System.Drawing.Point(3, 3);
            this.CalibrationgroupBox.Name = "CalibrationgroupBox";
            this.CalibrationgroupBox.Size = new System.Drawing.Size(360, 150);
            this.CalibrationgroupBox.TabIndex = 0;
            this.CalibrationgroupBox.TabStop = false;
            this.CalibrationgroupBox.Text = "Калибровка";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Нижняя точка";
            // 
            // txtLowPoint
            // 
            this.txtLowPoint.Location = new System.Drawing.Point(200, 22);
            this.txtLowPoint.Name = "txtLowPoint";
            this.txtLowPoint.ReadOnly = true;
            this.txtLowPoint.Size = new System.Drawing.Size(140, 20);
            this.txtLowPoint.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Верхняя точка";
            // 
            // txtHighPoint
            // 
            this.txtHighPoint.Location = new System.Drawing.Point(200, 53);
            this.txtHighPoint.Name = "txtHighPoint";
            this.txtHighPoint.ReadOnly = true;
            this.txtHighPoint.Size = new System.Drawing.Size(140, 20);
            this.txtHighPoint.TabIndex = 3;
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(10, 88);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 4;
            this.ReadButton.Text = "Считать";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // LowPointButton
            // 
            this.LowPointButton.Location = new System.Drawing.Point(100, 88);
            this.LowPointButton.Name = "LowPointButton";
            this.LowPointButton.Size = new System.Drawing.Size(110, 23);
            this.LowPointButton.TabIndex = 5;
            this.LowPointButton.Text = "Нижняя точка";
            this.LowPointButton.UseVisualStyleBackColor = true;
            this.LowPointButton.Click += new System.EventHandler(this.LowPointButton_Click);
            // 
            // HighPointButton
            // 
            this.HighPointButton.Location = new System.Drawing.Point(220, 88);
            this.HighPointButton.Name = "HighPointButton";
            this.HighPointButton.Size = new System.Drawing.Size(110, 23);
            this.HighPointButton.TabIndex = 6;
            this.HighPointButton.Text = "Верхняя точка";
            this.HighPointButton.UseVisualStyleBackColor = true;
            this.HighPointButton.Click += new System.EventHandler(this.HighPointButton_Click);
            // 
            // Commandlabel
            // 
            this.Commandlabel.AutoSize = true;
            this.Commandlabel.Location = new System.Drawing.Point(10, 124);
            this.Commandlabel.Name = "Commandlabel";
            this.Commandlabel.Size = new System.Drawing.Size(200, 13);
            this.Commandlabel.TabIndex = 7;
            // 
            // Calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CalibrationgroupBox);
            this.Name = "Calibration";
            this.Size = new System.Drawing.Size(867, 404);
            this.CalibrationgroupBox.ResumeLayout(false);
            this.CalibrationgroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox CalibrationgroupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLowPoint;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHighPoint;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.Button LowPointButton;
        private System.Windows.Forms.Button HighPointButton;
        private System.Windows.Forms.Label Commandlabel;
    }
}
