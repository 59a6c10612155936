/*
 * Designer part of SerialNum: creates and lays out the number box and the OK and Cancel buttons.
 */
namespace EMBU
{
    partial class SerialNum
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
            this.SerialtextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.OffButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Серийный номер (0...16777215)";
            // 
            // SerialtextBox
            // 
            this.SerialtextBox.Location = new System.Drawing.Point(12, 35);
            this.SerialtextBox.Name = "SerialtextBox";
            this.SerialtextBox.Size = new System.Drawing.Size(210, 20);
            this.SerialtextBox.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(12, 75);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "ОК";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // OffButton
            // 
            this.OffButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OffButton.Location = new System.Drawing.Point(147, 75);
            this.OffButton.Name = "OffButton";
            this.OffButton.Size = new System.Drawing.Size(75, 23);
            this.OffButton.TabIndex = 3;
            this.OffButton.Text = "Отмена";
            this.OffButton.UseVisualStyleBackColor = true;
            // 
            // SerialNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(235, 110);
            this.Controls.Add(this.OffButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.SerialtextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialNum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Серийный номер";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox SerialtextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button OffButton;
    }
}
