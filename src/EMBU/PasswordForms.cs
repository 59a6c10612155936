/*
 * Asks for a number and, when it matches the stored pass value, calls EnableAllForm on the owning
 * MainForm and closes. A check box toggles masking of the input, and the cancel button closes the
 * dialog through its Cancel dialog result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EMBU
{
    public class PasswordForms:Form
    {
        MainForm main;
        uint pass = 122;


        System.ComponentModel.IContainer components = null;
        private Label Passwordlabel;
        private TextBox PasswordtextBox;
        private CheckBox PasswordcheckBox;
        private Button PasswordnotButton;
        private Button button1;

        public PasswordForms(MainForm mainf )
        {
            InitializeComponent();
            main = mainf;
        }

        private void PasswordcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // '\x0' as PasswordChar turns masking off and shows the typed text.
            if (PasswordcheckBox.Checked)
                PasswordtextBox.PasswordChar = '\x0';
            else
                PasswordtextBox.PasswordChar = '*';
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int a;
            // Non-numeric or out-of-range input fails TryParse and goes to the error message. The
            // int is compared with the uint field by widening both to long.
            if (Int32.TryParse(PasswordtextBox.Text, out a) && a == pass)
            {
                // Replaces the constructor's reference with Owner, so the dialog must be shown
                // with a MainForm owner.
                main = (MainForm)this.Owner;
                main.EnableAllForm();
                this.Close();
            }
            else
            {
                MessageBox.Show("Неверный пароль");
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordForms));
            this.Passwordlabel = new System.Windows.Forms.Label();
            this.PasswordtextBox = new System.Windows.Forms.TextBox();
            this.PasswordcheckBox = new System.Windows.Forms.CheckBox();
            this.PasswordnotButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Passwordlabel
            // 
            this.Passwordlabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Passwordlabel.AutoSize = true;
            this.Passwordlabel.Location = new System.Drawing.Point(12, 15);
            this.Passwordlabel.Name = "Passwordlabel";
            this.Passwordlabel.Size = new System.Drawing.Size(88, 13);
            this.Passwordlabel.TabIndex = 0;
            this.Passwordlabel.Text = "Введите пароль";
            // 
            // PasswordtextBox
            // 
            this.PasswordtextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PasswordtextBox.Location = new System.Drawing.Point(130, 12);
            this.PasswordtextBox.Name = "PasswordtextBox";
            this.PasswordtextBox.PasswordChar = '*';
            this.PasswordtextBox.Size = new System.Drawing.Size(77, 20);
            this.PasswordtextBox.TabIndex = 1;
            this.PasswordtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PasswordcheckBox
            // 
            this.PasswordcheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PasswordcheckBox.AutoSize = true;
            this.PasswordcheckBox.Location = new System.Drawing.Point(227, 14);
            this.PasswordcheckBox.Name = "PasswordcheckBox";
            this.PasswordcheckBox.Size = new System.Drawing.Size(75, 17);
            this.PasswordcheckBox.TabIndex = 4;
            this.PasswordcheckBox.Text = "Показать";
            this.PasswordcheckBox.UseVisualStyleBackColor = true;
            this.PasswordcheckBox.CheckedChanged += new System.EventHandler(this.PasswordcheckBox_CheckedChanged);
            // 
            // PasswordnotButton
            // 
            this.PasswordnotButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PasswordnotButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.PasswordnotButton.Location = new System.Drawing.Point(225, 46);
            this.PasswordnotButton.Name = "PasswordnotButton";
            this.PasswordnotButton.Size = new System.Drawing.Size(77, 23);
            this.PasswordnotButton.TabIndex = 4;
            this.PasswordnotButton.Text = "Отменить";
            this.PasswordnotButton.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button1.Location = new System.Drawing.Point(130, 46);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(77, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Ок";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PasswordForms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 81);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.PasswordnotButton);
            this.Controls.Add(this.PasswordcheckBox);
            this.Controls.Add(this.PasswordtextBox);
            this.Controls.Add(this.Passwordlabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Проверка прав";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
