namespace EMBU
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Информация о приборе");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Основные настройки");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Параметры настроек HART");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Калибровка");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Внутренние программы");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("TORRIRIX_ЭМБУ", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.TSMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemSaveSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemLoadSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.PasswordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemLoadFactory = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemSaveAsFactory = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemSetSerialNum = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemViewLog = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemConnectSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemUserGuid = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.AdjustmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AdjustmentdensityMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AdjustmenthighMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AdjustmentlowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BtnPortConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLabelInfo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLabelDeviceStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tssBtnStopBackgraund = new System.Windows.Forms.ToolStripSplitButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.NavigationtreeView = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.Controlpanel = new System.Windows.Forms.Panel();
            this.gbLog = new System.Windows.Forms.GroupBox();
            this.rtbLog = new System.Windows.Forms.RichTextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.ButtonClear = new System.Windows.Forms.ToolStripButton();
            this.ButtonSave = new System.Windows.Forms.ToolStripButton();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.gbLog.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenuItemFile,
            this.TSMenuItemDevice,
            this.TSMenuItemView,
            this.TSMenuItemConnectSettings,
            this.TSMenuItemHelp,
            this.AdjustmentMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1363, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // TSMenuItemFile
            // 
            this.TSMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenuItemSaveSettings,
            this.TSMenuItemLoadSettings,
            this.toolStripSeparator1,
            this.TSMenuItemExit});
            this.TSMenuItemFile.Name = "TSMenuItemFile";
            this.TSMenuItemFile.Size = new System.Drawing.Size(48, 20);
            this.TSMenuItemFile.Text = "Файл";
            // 
            // TSMenuItemSaveSettings
            // 
            this.TSMenuItemSaveSettings.Enabled = false;
            this.TSMenuItemSaveSettings.Name = "TSMenuItemSaveSettings";
            this.TSMenuItemSaveSettings.Size = new System.Drawing.Size(251, 22);
            this.TSMenuItemSaveSettings.Text = "Сохранить настройки в файл...";
            this.TSMenuItemSaveSettings.Click += new System.EventHandler(this.TSMenuItemSaveSettings_Click);
            // 
            // TSMenuItemLoadSettings
            // 
            this.TSMenuItemLoadSettings.Enabled = false;
            this.TSMenuItemLoadSettings.Name = "TSMenuItemLoadSettings";
            this.TSMenuItemLoadSettings.Size = new System.Drawing.Size(251, 22);
            this.TSMenuItemLoadSettings.Text = "Загрузить настройки из файла...";
            this.TSMenuItemLoadSettings.Click += new System.EventHandler(this.TSMenuItemLoadSettings_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(248, 6);
            // 
            // TSMenuItemExit
            // 
            this.TSMenuItemExit.Name = "TSMenuItemExit";
            this.TSMenuItemExit.Size = new System.Drawing.Size(251, 22);
            this.TSMenuItemExit.Text = "Выход";
            this.TSMenuItemExit.Click += new System.EventHandler(this.TSMenuItemExit_Click);
            // 
            // TSMenuItemDevice
            // 
            this.TSMenuItemDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PasswordMenuItem,
            this.TSMenuItemLoadFactory,
            this.TSMenuItemSaveAsFactory,
            this.TSMenuItemSetSerialNum});
            this.TSMenuItemDevice.Name = "TSMenuItemDevice";
            this.TSMenuItemDevice.Size = new System.Drawing.Size(63, 20);
            this.TSMenuItemDevice.Text = "Прибор";
            // 
            // PasswordMenuItem
            // 
            this.PasswordMenuItem.Name = "PasswordMenuItem";
            this.PasswordMenuItem.Size = new System.Drawing.Size(273, 22);
            this.PasswordMenuItem.Text = "Ввести пароль";
            this.PasswordMenuItem.Click += new System.EventHandler(this.PasswordMenuItem_Click_1);
            // 
            // TSMenuItemLoadFactory
            // 
            this.TSMenuItemLoadFactory.Name = "TSMenuItemLoadFactory";
            this.TSMenuItemLoadFactory.Size = new System.Drawing.Size(273, 22);
            this.TSMenuItemLoadFactory.Text = "Загрузить заводские настройки";
            this.TSMenuItemLoadFactory.Click += new System.EventHandler(this.TSMenuItemLoadFactory_Click);
            // 
            // TSMenuItemSaveAsFactory
            // 
            this.TSMenuItemSaveAsFactory.Name = "TSMenuItemSaveAsFactory";
            this.TSMenuItemSaveAsFactory.Size = new System.Drawing.Size(273, 22);
            this.TSMenuItemSaveAsFactory.Text = "Сохранить настройки как заводские";
            this.TSMenuItemSaveAsFactory.Click += new System.EventHandler(this.TSMenuItemSaveAsFactory_Click);
            // 
            // TSMenuItemSetSerialNum
            // 
            this.TSMenuItemSetSerialNum.Name = "TSMenuItemSetSerialNum";
            this.TSMenuItemSetSerialNum.Size = new System.Drawing.Size(273, 22);
            this.TSMenuItemSetSerialNum.Text = "Установить серийный номер";
            this.TSMenuItemSetSerialNum.Click += new System.EventHandler(this.TSMenuItemSetSerialNum_Click);
            // 
            // TSMenuItemView
            // 
            this.TSMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenuItemViewLog});
            this.TSMenuItemView.Name = "TSMenuItemView";
            this.TSMenuItemView.Size = new System.Drawing.Size(39, 20);
            this.TSMenuItemView.Text = "Вид";
            // 
            // TSMenuItemViewLog
            // 
            this.TSMenuItemViewLog.CheckOnClick = true;
            this.TSMenuItemViewLog.Name = "TSMenuItemViewLog";
            this.TSMenuItemViewLog.Size = new System.Drawing.Size(261, 22);
            this.TSMenuItemViewLog.Text = "Показать лог обмена с прибором";
            this.TSMenuItemViewLog.Click += new System.EventHandler(this.TSMenuItemViewLog_Click);
            // 
            // TSMenuItemConnectSettings
            // 
            this.TSMenuItemConnectSettings.Name = "TSMenuItemConnectSettings";
            this.TSMenuItemConnectSettings.Size = new System.Drawing.Size(158, 20);
            this.TSMenuItemConnectSettings.Text = "Настройки подключения";
            this.TSMenuItemConnectSettings.Click += new System.EventHandler(this.TSMenuItemConnectSettings_Click);
            // 
            // TSMenuItemHelp
            // 
            this.TSMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenuItemUserGuid,
            this.TSMenuItemAbout});
            this.TSMenuItemHelp.Enabled = false;
            this.TSMenuItemHelp.Name = "TSMenuItemHelp";
            this.TSMenuItemHelp.Size = new System.Drawing.Size(68, 20);
            this.TSMenuItemHelp.Text = "Помощь";
            this.TSMenuItemHelp.Visible = false;
            // 
            // TSMenuItemUserGuid
            // 
            this.TSMenuItemUserGuid.Name = "TSMenuItemUserGuid";
            this.TSMenuItemUserGuid.Size = new System.Drawing.Size(239, 22);
            this.TSMenuItemUserGuid.Text = "Руководство по эксплуатации";
            // 
            // TSMenuItemAbout
            // 
            this.TSMenuItemAbout.Name = "TSMenuItemAbout";
            this.TSMenuItemAbout.Size = new System.Drawing.Size(239, 22);
            this.TSMenuItemAbout.Text = "О программе";
            this.TSMenuItemAbout.Click += new System.EventHandler(this.TSMenuItemAbout_Click);
            // 
            // AdjustmentMenuItem
            // 
            this.AdjustmentMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AdjustmentdensityMenuItem,
            this.AdjustmenthighMenuItem,
            this.AdjustmentlowMenuItem});
            this.AdjustmentMenuItem.Name = "AdjustmentMenuItem";
            this.AdjustmentMenuItem.Size = new System.Drawing.Size(164, 20);
            this.AdjustmentMenuItem.Text = "Регулирование плотности";
            this.AdjustmentMenuItem.Click += new System.EventHandler(this.AdjustmentMenuItem_Click);
            // 
            // AdjustmentdensityMenuItem
            // 
            this.AdjustmentdensityMenuItem.Name = "AdjustmentdensityMenuItem";
            this.AdjustmentdensityMenuItem.Size = new System.Drawing.Size(280, 22);
            this.AdjustmentdensityMenuItem.Text = "Вычислить плотность среды";
            this.AdjustmentdensityMenuItem.Click += new System.EventHandler(this.AdjustmentdensityMenuItem_Click);
            // 
            // AdjustmenthighMenuItem
            // 
            this.AdjustmenthighMenuItem.Name = "AdjustmenthighMenuItem";
            this.AdjustmenthighMenuItem.Size = new System.Drawing.Size(280, 22);
            this.AdjustmenthighMenuItem.Text = "Вычислить плотность верхней среды";
            this.AdjustmenthighMenuItem.Click += new System.EventHandler(this.AdjustmenthighMenuItem_Click);
            // 
            // AdjustmentlowMenuItem
            // 
            this.AdjustmentlowMenuItem.Name = "AdjustmentlowMenuItem";
            this.AdjustmentlowMenuItem.Size = new System.Drawing.Size(280, 22);
            this.AdjustmentlowMenuItem.Text = "Вычислить плотность нижней среды";
            this.AdjustmentlowMenuItem.Click += new System.EventHandler(this.AdjustmentlowMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnPortConnect,
            this.toolStripSeparator2,
            this.tsLabelInfo,
            this.toolStripSeparator8});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1363, 31);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // BtnPortConnect
            // 
            this.BtnPortConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPortConnect.Image = ((System.Drawing.Image)(resources.GetObject("BtnPortConnect.Image")));
            this.BtnPortConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPortConnect.Name = "BtnPortConnect";
            this.BtnPortConnect.Size = new System.Drawing.Size(28, 28);
            this.BtnPortConnect.Text = "Подключиться";
            this.BtnPortConnect.Click += new System.EventHandler(this.BtnPortConnect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tsLabelInfo
            // 
            this.tsLabelInfo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsLabelInfo.Name = "tsLabelInfo";
            this.tsLabelInfo.Size = new System.Drawing.Size(17, 28);
            this.tsLabelInfo.Text = "--";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 31);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel1,
            this.tsLabelDeviceStatus,
            this.StatusLabel2,
            this.MainProgressBar,
            this.tssBtnStopBackgraund});
            this.statusStrip1.Location = new System.Drawing.Point(0, 699);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1363, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.AutoSize = false;
            this.StatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(350, 17);
            this.StatusLabel1.Text = "--";
            this.StatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsLabelDeviceStatus
            // 
            this.tsLabelDeviceStatus.Name = "tsLabelDeviceStatus";
            this.tsLabelDeviceStatus.Size = new System.Drawing.Size(17, 17);
            this.tsLabelDeviceStatus.Text = "--";
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.AutoSize = false;
            this.StatusLabel2.Name = "StatusLabel2";
            this.StatusLabel2.Size = new System.Drawing.Size(220, 17);
            this.StatusLabel2.Text = "--";
            this.StatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MainProgressBar
            // 
            this.MainProgressBar.Name = "MainProgressBar";
            this.MainProgressBar.Size = new System.Drawing.Size(200, 16);
            this.MainProgressBar.Step = 1;
            this.MainProgressBar.Visible = false;
            // 
            // tssBtnStopBackgraund
            // 
            this.tssBtnStopBackgraund.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tssBtnStopBackgraund.BackgroundImage")));
            this.tssBtnStopBackgraund.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tssBtnStopBackgraund.DropDownButtonWidth = 0;
            this.tssBtnStopBackgraund.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssBtnStopBackgraund.Name = "tssBtnStopBackgraund";
            this.tssBtnStopBackgraund.Size = new System.Drawing.Size(5, 20);
            this.tssBtnStopBackgraund.Text = "Остановить";
            this.tssBtnStopBackgraund.Visible = false;
            this.tssBtnStopBackgraund.ButtonClick += new System.EventHandler(this.tssBtnStopBackgraund_ButtonClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 55);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.NavigationtreeView);
            this.splitContainer1.Panel1MinSize = 250;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1363, 644);
            this.splitContainer1.SplitterDistance = 259;
            this.splitContainer1.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(3, 359);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(257, 282);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // NavigationtreeView
            // 
            this.NavigationtreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NavigationtreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.NavigationtreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NavigationtreeView.ItemHeight = 16;
            this.NavigationtreeView.Location = new System.Drawing.Point(0, 0);
            this.NavigationtreeView.Name = "NavigationtreeView";
            treeNode1.Name = "NodeInfo";
            treeNode1.Text = "Информация о приборе";
            treeNode2.Name = "NodeMainSettings";
            treeNode2.Text = "Основные настройки";
            treeNode3.Name = "NodeHART";
            treeNode3.Text = "Параметры настроек HART";
            treeNode4.Name = "NodeCalibration";
            treeNode4.Text = "Калибровка";
            treeNode5.Name = "NodeSettings";
            treeNode5.Text = "Внутренние программы";
            treeNode6.Name = "RootNode";
            treeNode6.Text = "TORRIRIX_ЭМБУ";
            this.NavigationtreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6});
            this.NavigationtreeView.Size = new System.Drawing.Size(259, 644);
            this.NavigationtreeView.TabIndex = 0;
            this.NavigationtreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.NavigationtreeView_DrawNode);
            this.NavigationtreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.NavigationtreeView_BeforeSelect);
            this.NavigationtreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.NavigationtreeView_AfterSelect);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.Controlpanel);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gbLog);
            this.splitContainer2.Size = new System.Drawing.Size(1100, 644);
            this.splitContainer2.SplitterDistance = 514;
            this.splitContainer2.TabIndex = 1;
            // 
            // Controlpanel
            // 
            this.Controlpanel.BackColor = System.Drawing.SystemColors.Control;
            this.Controlpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controlpanel.Location = new System.Drawing.Point(0, 0);
            this.Controlpanel.Name = "Controlpanel";
            this.Controlpanel.Size = new System.Drawing.Size(1100, 514);
            this.Controlpanel.TabIndex = 0;
            // 
            // gbLog
            // 
            this.gbLog.Controls.Add(this.rtbLog);
            this.gbLog.Controls.Add(this.toolStrip2);
            this.gbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLog.Location = new System.Drawing.Point(0, 0);
            this.gbLog.Name = "gbLog";
            this.gbLog.Size = new System.Drawing.Size(1100, 126);
            this.gbLog.TabIndex = 3;
            this.gbLog.TabStop = false;
            this.gbLog.Text = "Лог обмена с прибором";
            // 
            // rtbLog
            // 
            this.rtbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rtbLog.Location = new System.Drawing.Point(3, 47);
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.Size = new System.Drawing.Size(1094, 76);
            this.rtbLog.TabIndex = 2;
            this.rtbLog.Text = "";
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonClear,
            this.ButtonSave});
            this.toolStrip2.Location = new System.Drawing.Point(3, 16);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1094, 31);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // ButtonClear
            // 
            this.ButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonClear.Image = global::EMBU.Properties.Resources.wastebasket_emoji;
            this.ButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.Size = new System.Drawing.Size(28, 28);
            this.ButtonClear.Text = "Очистить лог";
            this.ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // ButtonSave
            // 
            this.ButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonSave.Image = global::EMBU.Properties.Resources.floppy_disk_48;
            this.ButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonSave.Name = "ButtonSave";
            this.ButtonSave.Size = new System.Drawing.Size(28, 28);
            this.ButtonSave.Text = "Сохранить лог в файл";
            this.ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1363, 721);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TORRIRIX-ЭМБУ Конфигуратор";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.gbLog.ResumeLayout(false);
            this.gbLog.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemDevice;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemUserGuid;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemAbout;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BtnPortConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView NavigationtreeView;
        private System.Windows.Forms.Panel Controlpanel;
        public System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemSaveSettings;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemLoadSettings;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemSaveAsFactory;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemLoadFactory;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemSetSerialNum;
        public System.Windows.Forms.ToolStripProgressBar MainProgressBar;
        private System.Windows.Forms.ToolStripLabel tsLabelInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabel2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripStatusLabel tsLabelDeviceStatus;
        private System.Windows.Forms.ToolStripMenuItem PasswordMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.RichTextBox rtbLog;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemView;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemViewLog;
        private System.Windows.Forms.GroupBox gbLog;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton ButtonClear;
        private System.Windows.Forms.ToolStripButton ButtonSave;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemConnectSettings;
        private System.Windows.Forms.ToolStripMenuItem AdjustmentMenuItem;
        public System.Windows.Forms.ToolStripSplitButton tssBtnStopBackgraund;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.ToolStripMenuItem AdjustmenthighMenuItem;
        public System.Windows.Forms.ToolStripMenuItem AdjustmentdensityMenuItem;
        public System.Windows.Forms.ToolStripMenuItem AdjustmentlowMenuItem;
    }
}
