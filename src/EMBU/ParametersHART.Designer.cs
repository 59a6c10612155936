using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EMBU.Properties;

namespace EMBU
{
    public partial class ParametersHART : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            MainparametrgroupBox = new GroupBox();
            pictureBox1 = new PictureBox();
            toolStrip1 = new ToolStrip();
            ReadtoolStripButton = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            SavetoolStripButton = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButton1 = new ToolStripButton();
            HardparamgroupBox = new GroupBox();
            dateTimePicker1 = new DateTimePicker();
            label9 = new Label();
            label10 = new Label();
            label7 = new Label();
            txtDescriptor = new TextBox();
            label8 = new Label();
            label5 = new Label();
            txtMessage = new TextBox();
            label6 = new Label();
            label3 = new Label();
            txtLongTag = new TextBox();
            label4 = new Label();
            label2 = new Label();
            txtShortTag = new TextBox();
            label1 = new Label();
            backgroundWorker1 = new BackgroundWorker();
            tableLayoutPanel1 = new TableLayoutPanel();
            MainparametrgroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            toolStrip1.SuspendLayout();
            HardparamgroupBox.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // MainparametrgroupBox
            // 
            MainparametrgroupBox.Controls.Add(pictureBox1);
            MainparametrgroupBox.Controls.Add(toolStrip1);
            MainparametrgroupBox.Controls.Add(HardparamgroupBox);
            MainparametrgroupBox.Dock = DockStyle.Fill;
            MainparametrgroupBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
            MainparametrgroupBox.Location = new Point(0, 0);
            MainparametrgroupBox.Name = "MainparametrgroupBox";
            MainparametrgroupBox.Size = new Size(867, 404);
            MainparametrgroupBox.TabIndex = 0;
            MainparametrgroupBox.TabStop = false;
            MainparametrgroupBox.Text = "Параметры HART";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(454, 73);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(346, 308);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[] { ReadtoolStripButton, toolStripSeparator1, SavetoolStripButton, toolStripSeparator2, toolStripButton1 });
            toolStrip1.Location = new Point(3, 22);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(861, 31);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // ReadtoolStripButton
            // 
            ReadtoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ReadtoolStripButton.Image = Resources.refresh_3;
            ReadtoolStripButton.ImageTransparentColor = Color.Magenta;
            ReadtoolStripButton.Name = "ReadtoolStripButton";
            ReadtoolStripButton.Size = new Size(28, 28);
            ReadtoolStripButton.Text = "Считать";
            ReadtoolStripButton.Click += ReadtoolStripButton_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 31);
            // 
            // SavetoolStripButton
            // 
            SavetoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            SavetoolStripButton.Image = Resources.floppy_disk_48;
            SavetoolStripButton.ImageTransparentColor = Color.Magenta;
            SavetoolStripButton.Name = "SavetoolStripButton";
            SavetoolStripButton.Size = new Size(28, 28);
            SavetoolStripButton.Text = "Запись";
            SavetoolStripButton.Click += SavetoolStripButton_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 31);
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = Resources.wastebasket_emoji;
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(28, 28);
            toolStripButton1.Text = "Очистка";
            toolStripButton1.Click += toolStripButton1_Click;
            // 
            // HardparamgroupBox
            // 
            HardparamgroupBox.Controls.Add(tableLayoutPanel1);
            HardparamgroupBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            HardparamgroupBox.Location = new Point(6, 56);
            HardparamgroupBox.Name = "HardparamgroupBox";
            HardparamgroupBox.Size = new Size(387, 342);
            HardparamgroupBox.TabIndex = 0;
            HardparamgroupBox.TabStop = false;
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Anchor = AnchorStyles.Left;
            dateTimePicker1.Location = new Point(3, 287);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(203, 21);
            dateTimePicker1.TabIndex = 15;
            dateTimePicker1.ValueChanged += dateTimePicker1_ValueChanged;
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Right;
            label9.AutoSize = true;
            label9.Location = new Point(294, 290);
            label9.Name = "label9";
            label9.Size = new Size(67, 15);
            label9.TabIndex = 14;
            label9.Text = "3 символa";
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Left;
            label10.AutoSize = true;
            label10.Location = new Point(3, 256);
            label10.Name = "label10";
            label10.Size = new Size(33, 15);
            label10.TabIndex = 12;
            label10.Text = "Data";
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new Point(280, 225);
            label7.Name = "label7";
            label7.Size = new Size(81, 15);
            label7.TabIndex = 11;
            label7.Text = "16 символов";
            // 
            // txtDescriptor
            // 
            txtDescriptor.Anchor = AnchorStyles.Left;
            txtDescriptor.Location = new Point(3, 222);
            txtDescriptor.Name = "txtDescriptor";
            txtDescriptor.Size = new Size(203, 21);
            txtDescriptor.TabIndex = 10;
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Location = new Point(3, 194);
            label8.Name = "label8";
            label8.Size = new Size(63, 15);
            label8.TabIndex = 9;
            label8.Text = "Descriptor";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Location = new Point(277, 163);
            label5.Name = "label5";
            label5.Size = new Size(84, 15);
            label5.TabIndex = 8;
            label5.Text = "32  символов";
            // 
            // txtMessage
            // 
            txtMessage.Anchor = AnchorStyles.Left;
            txtMessage.Location = new Point(3, 160);
            txtMessage.Name = "txtMessage";
            txtMessage.Size = new Size(203, 21);
            txtMessage.TabIndex = 7;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Location = new Point(3, 132);
            label6.Name = "label6";
            label6.Size = new Size(58, 15);
            label6.TabIndex = 6;
            label6.Text = "Message";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(280, 101);
            label3.Name = "label3";
            label3.Size = new Size(81, 15);
            label3.TabIndex = 5;
            label3.Text = "32 символов";
            // 
            // txtLongTag
            // 
            txtLongTag.Anchor = AnchorStyles.Left;
            txtLongTag.Location = new Point(3, 98);
            txtLongTag.Name = "txtLongTag";
            txtLongTag.Size = new Size(203, 21);
            txtLongTag.TabIndex = 4;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new Point(3, 70);
            label4.Name = "label4";
            label4.Size = new Size(59, 15);
            label4.TabIndex = 3;
            label4.Text = "Long Tag";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(287, 39);
            label2.Name = "label2";
            label2.Size = new Size(74, 15);
            label2.TabIndex = 2;
            label2.Text = "8 символов";
            // 
            // txtShortTag
            // 
            txtShortTag.Anchor = AnchorStyles.Left;
            txtShortTag.Location = new Point(3, 36);
            txtShortTag.Name = "txtShortTag";
            txtShortTag.Size = new Size(203, 21);
            txtShortTag.TabIndex = 1;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(3, 8);
            label1.Name = "label1";
            label1.Size = new Size(28, 15);
            label1.TabIndex = 0;
            label1.Text = "Tag";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 57.6F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42.4F));
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(label9, 1, 9);
            tableLayoutPanel1.Controls.Add(dateTimePicker1, 0, 9);
            tableLayoutPanel1.Controls.Add(txtShortTag, 0, 1);
            tableLayoutPanel1.Controls.Add(label2, 1, 1);
            tableLayoutPanel1.Controls.Add(label10, 0, 8);
            tableLayoutPanel1.Controls.Add(label4, 0, 2);
            tableLayoutPanel1.Controls.Add(label7, 1, 7);
            tableLayoutPanel1.Controls.Add(txtLongTag, 0, 3);
            tableLayoutPanel1.Controls.Add(txtDescriptor, 0, 7);
            tableLayoutPanel1.Controls.Add(label3, 1, 3);
            tableLayoutPanel1.Controls.Add(label8, 0, 6);
            tableLayoutPanel1.Controls.Add(label6, 0, 4);
            tableLayoutPanel1.Controls.Add(label5, 1, 5);
            tableLayoutPanel1.Controls.Add(txtMessage, 0, 5);
            tableLayoutPanel1.Font = new Font("Microsoft Sans Serif", 9F);
            tableLayoutPanel1.Location = new Point(6, 20);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 10;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.0007F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.0007F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.0007F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.999701F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.12658F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.49367F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.999701F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.999701F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.999701F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.999701F));
            tableLayoutPanel1.Size = new Size(364, 316);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // ParametersHART
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(MainparametrgroupBox);
            Name = "ParametersHART";
            Size = new Size(867, 404);
            MainparametrgroupBox.ResumeLayout(false);
            MainparametrgroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            HardparamgroupBox.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        
        
    }
}
