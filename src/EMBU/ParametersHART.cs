/*
 * Shows a device's HART tag, long tag, descriptor, message and date in editable boxes, filling
 * them from main.device.HARTDeviceData and copying them back on save. The read button calls
 * ReadHartInfo and then checks every box. The save button copies the boxes and the date picker
 * into HARTDeviceData and calls WriteHartInfo. The four text boxes share one set of handlers:
 * KeyPress blocks bad keys, TextChanged strips and trims text that arrives any other way, Enter
 * selects everything, and Leave tints invalid text pink. Each box's limit comes from HartHelper,
 * chosen by the box's Name.
 */
using EMBU.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace EMBU
{
    public partial class ParametersHART : UserControl
    {
        /// <summary>
        /// Owner form whose device property supplies HARTDeviceData and the
        /// ReadHartInfo/WriteHartInfo calls used by both buttons and UpdateHARTSettings.
        /// </summary>
        MainForm main;
        Bitmap img1;

        /// <summary>
        /// Gate for the read button. While it is false, the next click reads from the device; the
        /// click then sets it true, and only UpdateHARTSettings clears it again, so repeated clicks
        /// read nothing until the boxes are refilled.
        /// </summary>
        bool isReady = false;

        private GroupBox MainparametrgroupBox;
        private GroupBox HardparamgroupBox;
        private Label label5;
        private TextBox txtMessage;
        private Label label6;
        private Label label3;
        private TextBox txtLongTag;
        private Label label4;
        private Label label2;
        private TextBox txtShortTag;
        private Label label1;
        private Label label10;
        private Label label7;
        private TextBox txtDescriptor;
        private Label label8;
        private ToolStrip toolStrip1;
        private ToolStripButton ReadtoolStripButton;
        private ToolStripButton SavetoolStripButton;
        private DateTimePicker dateTimePicker1;
        private BackgroundWorker backgroundWorker1;
        private Label label9;
        private ToolStripButton toolStripButton1;
        private PictureBox pictureBox1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private TableLayoutPanel tableLayoutPanel1;



        // Конструктор
        public ParametersHART(MainForm mainf)
        {
            // The controls must exist before SubscribeToEvents attaches handlers to them and
            // before pictureBox1 is used.
            InitializeComponent();
            main = mainf;

            // Подписываемся на события
            SubscribeToEvents();
            // Loads an embedded resource whose name is resolved against this type's namespace; the
            // Bitmap constructor throws if no such resource is compiled in.
            img1 = new Bitmap(GetType(), "result_13 (2).png");
            pictureBox1.Image = img1;
        }
        /// <summary>
        /// Each Text assignment fires TextBox_TextChanged. A device string with characters outside
        /// 0x20–0x7E, or longer than its limit, is therefore shown filtered and trimmed, e.g. a
        /// 10-character tag appears as its first 8 characters. HARTDeviceData keeps the original
        /// until the next save.
        /// </summary>
        public void UpdateHARTSettings()
        {
            txtShortTag.Text = main.device.HARTDeviceData.Tag;
            txtDescriptor.Text = main.device.HARTDeviceData.Descriptor;
            txtMessage.Text = main.device.HARTDeviceData.Message;
            txtLongTag.Text = main.device.HARTDeviceData.LongTag;
            // A date that is no real calendar date, such as month 0 or day 31 in a 30-day month,
            // leaves the date picker as it was.
            try
            {
                DateTime date=new DateTime(main.device.HARTDeviceData.Data.year,main.device.HARTDeviceData.Data.month, main.device.HARTDeviceData.Data.day);
                dateTimePicker1.Value = date;
            }
            catch (ArgumentOutOfRangeException) { }

            // Re-arms the read button; see isReady.
            isReady = false;

        }

        #region Обработчики событий ввода

        /// <summary>
        /// Attaching twice would run each handler twice per event. The shared handlers tell the
        /// boxes apart only through GetMaxLength on the sender's Name.
        /// </summary>
        private void SubscribeToEvents()
        {
            // KeyPress для фильтрации
            txtShortTag.KeyPress += TextBox_KeyPress;
            txtLongTag.KeyPress += TextBox_KeyPress;
            txtMessage.KeyPress += TextBox_KeyPress;
            txtDescriptor.KeyPress += TextBox_KeyPress;

            // TextChanged для обрезки и фильтрации при вставке
            txtShortTag.TextChanged += TextBox_TextChanged;
            txtLongTag.TextChanged += TextBox_TextChanged;
            txtDescriptor.TextChanged += TextBox_TextChanged;
            txtMessage.TextChanged += TextBox_TextChanged;

            // Enter/Leave для выделения и валидации
            txtShortTag.Enter += TextBox_Enter;
            txtLongTag.Enter += TextBox_Enter;
            txtDescriptor.Enter += TextBox_Enter;
            txtMessage.Enter += TextBox_Enter;

            txtShortTag.Leave += TextBox_Leave;
            txtLongTag.Leave += TextBox_Leave;
            txtDescriptor.Leave += TextBox_Leave;
            txtMessage.Leave += TextBox_Leave;
        }
        #endregion

        #region Кнопки

        private void ReadtoolStripButton_Click(object sender, EventArgs e)
        {
            if (main.device == null)
            {
                MessageBox.Show("Подключитесь к устройству");
                return;
            }

            // The button stays disabled while ReadHartInfo and ValidateAllFields run synchronously
            // on the UI thread.
            var btn = sender as ToolStripButton;
            btn.Enabled = false;
            if (isReady == false)
            {
                main.device.ReadHartInfo();
                // Checks the box contents right after the read call; failures tint boxes pink and
                // show one combined message.
                ValidateAllFields();
             }
            // Set even when the read was skipped, so the flag stays true until UpdateHARTSettings
            // clears it.
            isReady= true;

            btn.Enabled = true;
        }

        private void SavetoolStripButton_Click(object sender, EventArgs e)
        {
            if (main.device == null)
            {
                MessageBox.Show("Подключитесь к устройству");
            }
            else
            {
                // No ValidateAllFields call here: TextBox_TextChanged already keeps each box
                // within its character set and length, provided GetMaxLength recognises the box's
                // Name.
                main.device.HARTDeviceData.Tag = txtShortTag.Text;
                main.device.HARTDeviceData.Descriptor = txtDescriptor.Text;
                main.device.HARTDeviceData.Message = txtMessage.Text;
                main.device.HARTDeviceData.LongTag = txtLongTag.Text;
                // The casts lose nothing, because DateTimePicker years fit a ushort and months and
                // days fit a byte.
                main.device.HARTDeviceData.Data.year = (ushort)dateTimePicker1.Value.Year;
                main.device.HARTDeviceData.Data.month = (byte)dateTimePicker1.Value.Month;
                main.device.HARTDeviceData.Data.day = (byte)dateTimePicker1.Value.Day;

                main.device.WriteHartInfo();
            }
        }

        #endregion


        #region Обработчики событий

        /// <summary>
        /// Setting e.Handled drops the keystroke before it reaches the box. Enter, BackSpace and
        /// Escape return early and keep their normal effect. Any other control character falls
        /// through to IsValidChar, which rejects it because it is below 0x20. A printable key is
        /// also dropped when the box would exceed its limit, e.g. a ninth character in
        /// txtShortTag; a key that replaces selected text is let through.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Из управляющих символов разрешаем только Enter, BackSpace и Escape
            if (char.IsControl(e.KeyChar))
            {
                // Enter разрешен
                if (e.KeyChar == (char)Keys.Enter)
                {
                    return;
                }

                // BackSpace разрешен
                if (e.KeyChar == (char)Keys.Back)
                    return;
                if (e.KeyChar == (char)Keys.Escape)
                {
                    return;
                }
                
            }

            // Проверяем допустимость символа по HART стандарту
            if (!HartHelper.IsValidChar(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            // Проверяем длину для текущего поля
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                int maxLength = GetMaxLength(textBox.Name);
                if (textBox.Text.Length - textBox.SelectionLength >= maxLength)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Catches text that KeyPress never sees, such as pasted text or values assigned in
        /// UpdateHARTSettings. Writing the sanitized text fires this handler again; that second
        /// pass finds nothing to change, so it stops there. Example: "AB\tC" with the caret at 4
        /// becomes "ABC", and the caret moves to min(4, 3) = 3.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;

            // Captured before Text is replaced, because assigning Text resets the selection.
            int cursor = textBox.SelectionStart;
            int selectionLength = textBox.SelectionLength;
            int maxLength = GetMaxLength(textBox.Name);

            // Санитизация: убираем недопустимые символы и обрезаем
            string sanitized = HartHelper.Sanitize(textBox.Text, maxLength);

            // Если текст изменился - устанавливаем новый
            if (textBox.Text != sanitized)
            {
                textBox.Text = sanitized;
                // Восстанавливаем позицию курсора
                textBox.SelectionStart = Math.Min(cursor, sanitized.Length);
                textBox.SelectionLength = 0;
            }
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }

        private void TextBox_Leave(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;

            // Визуальная подсказка при невалидном значении
            textBox.BackColor = SystemColors.Window;

            int maxLength = GetMaxLength(textBox.Name);
            if (!HartHelper.IsValidString(textBox.Text, maxLength))
            {
                textBox.BackColor = Color.LightPink;
            }
        }


        #endregion

        #region Вспомогательные методы

        /// <summary>
        /// Matches a substring of the box's Name, tested in this order. A box named without any of
        /// these words gets int.MaxValue, which turns off both the KeyPress length block and the
        /// trimming in Sanitize. Example: "txtLongTag" contains "LongTag" and gets 32.
        /// </summary>
        private int GetMaxLength(string textBoxName)
        {
            if (textBoxName.Contains("ShortTag") || textBoxName.Contains("shortTag"))
                return HartHelper.MaxShortTag;
            else if (textBoxName.Contains("LongTag") || textBoxName.Contains("longTag"))
                return HartHelper.MaxLongTag;
            else if (textBoxName.Contains("Descriptor") || textBoxName.Contains("descriptor"))
                return HartHelper.MaxDescriptor;
            else if (textBoxName.Contains("Message") || textBoxName.Contains("message"))
                return HartHelper.MaxMessage;
            else
                return int.MaxValue; // для остальных полей без ограничения
        }

        /// <summary>
        /// Checks all four boxes instead of stopping at the first failure, tints each failing box
        /// pink and lists every failure in one message. Returns true when all pass; empty boxes
        /// count as valid.
        /// </summary>
        public bool ValidateAllFields()
        {
            bool isValid = true;
            string errors = "";

            // Валидируем Short Tag
            if (!HartHelper.IsValidString(txtShortTag.Text, HartHelper.MaxShortTag))
            {
                errors += $"- Short Tag: max {HartHelper.MaxShortTag} symbols, ASCII only\n";
                txtShortTag.BackColor = Color.LightPink;
                isValid = false;
            }

            // Валидируем Long Tag
            if (!HartHelper.IsValidString(txtLongTag.Text, HartHelper.MaxLongTag))
            {
                errors += $"- Long Tag: max {HartHelper.MaxLongTag} symbols, ASCII only\n";
                txtLongTag.BackColor = Color.LightPink;
                isValid = false;
            }

            // Валидируем Descriptor
            if (!HartHelper.IsValidString(txtDescriptor.Text, HartHelper.MaxDescriptor))
            {
                errors += $"- Descriptor: max {HartHelper.MaxDescriptor} symbols, ASCII only\n";
                txtDescriptor.BackColor = Color.LightPink;
                isValid = false;
            }

            // Валидируем Message
            if (!HartHelper.IsValidString(txtMessage.Text, HartHelper.MaxMessage))
            {
                errors += $"- Message: max {HartHelper.MaxMessage} symbols, ASCII only\n";
                txtMessage.BackColor = Color.LightPink;
                isValid = false;
            }

            // The message box appears only when something failed, so a clean read shows nothing.
            if (!isValid)
            {
                MessageBox.Show($"Please fix the following errors:\n\n{errors}",
                    "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return isValid;
        }


        #endregion

        /// <summary>
        /// Empties the four text boxes; the date picker keeps its value.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            txtShortTag.Clear();
            txtDescriptor.Clear();
            txtMessage.Clear();
            txtLongTag.Clear();
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
        }
    }
}
