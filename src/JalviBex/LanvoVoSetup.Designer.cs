namespace JalviBex
{
    partial class LanvoVoSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanvoVoSetup));
            this.chbxTimeDelayOverride = new System.Windows.Forms.CheckBox();
            this.chbxDualMode = new System.Windows.Forms.CheckBox();
            this.chbxSilentAlarm = new System.Windows.Forms.CheckBox();
            this.chbxDisableOpeningOnly = new System.Windows.Forms.CheckBox();
            this.chbxDisableAllAccess = new System.Windows.Forms.CheckBox();
            this.chbxUser2 = new System.Windows.Forms.CheckBox();
            this.chbxUser3 = new System.Windows.Forms.CheckBox();
            this.chbxUser4 = new System.Windows.Forms.CheckBox();
            this.chbxUser5 = new System.Windows.Forms.CheckBox();
            this.chbxUser6 = new System.Windows.Forms.CheckBox();
            this.chbxUser7 = new System.Windows.Forms.CheckBox();
            this.chbxUser8 = new System.Windows.Forms.CheckBox();
            this.chbxUser9 = new System.Windows.Forms.CheckBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtManager = new System.Windows.Forms.TextBox();
            this.numComboLength = new System.Windows.Forms.NumericUpDown();
            this.numOpenPeriod = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numDelayPeriod = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.chbxTimeDelayOn = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnTransmit = new System.Windows.Forms.Button();
            this.btnQuit = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtControlCode = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.chbxControlCodeCapability = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numComboLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOpenPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayPeriod)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbxTimeDelayOverride
            // 
            this.chbxTimeDelayOverride.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxTimeDelayOverride.AutoSize = true;
            this.chbxTimeDelayOverride.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxTimeDelayOverride.Location = new System.Drawing.Point(43, 145);
            this.chbxTimeDelayOverride.Name = "chbxTimeDelayOverride";
            this.chbxTimeDelayOverride.Size = new System.Drawing.Size(122, 17);
            this.chbxTimeDelayOverride.TabIndex = 2;
            this.chbxTimeDelayOverride.Text = "Time Delay Override";
            this.chbxTimeDelayOverride.UseVisualStyleBackColor = true;
            this.chbxTimeDelayOverride.CheckedChanged += new System.EventHandler(this.chbxTimeDelayOverride_CheckedChanged);
            // 
            // chbxDualMode
            // 
            this.chbxDualMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxDualMode.AutoSize = true;
            this.chbxDualMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxDualMode.Location = new System.Drawing.Point(43, 107);
            this.chbxDualMode.Name = "chbxDualMode";
            this.chbxDualMode.Size = new System.Drawing.Size(78, 17);
            this.chbxDualMode.TabIndex = 1;
            this.chbxDualMode.Text = "Dual Mode";
            this.chbxDualMode.UseVisualStyleBackColor = true;
            this.chbxDualMode.CheckedChanged += new System.EventHandler(this.chbxDualMode_CheckedChanged);
            // 
            // chbxSilentAlarm
            // 
            this.chbxSilentAlarm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxSilentAlarm.AutoSize = true;
            this.chbxSilentAlarm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxSilentAlarm.Location = new System.Drawing.Point(43, 69);
            this.chbxSilentAlarm.Name = "chbxSilentAlarm";
            this.chbxSilentAlarm.Size = new System.Drawing.Size(81, 17);
            this.chbxSilentAlarm.TabIndex = 0;
            this.chbxSilentAlarm.Text = "Silent Alarm";
            this.chbxSilentAlarm.UseVisualStyleBackColor = true;
            // 
            // chbxDisableOpeningOnly
            // 
            this.chbxDisableOpeningOnly.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxDisableOpeningOnly.AutoSize = true;
            this.chbxDisableOpeningOnly.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxDisableOpeningOnly.Location = new System.Drawing.Point(191, 107);
            this.chbxDisableOpeningOnly.Name = "chbxDisableOpeningOnly";
            this.chbxDisableOpeningOnly.Size = new System.Drawing.Size(128, 17);
            this.chbxDisableOpeningOnly.TabIndex = 4;
            this.chbxDisableOpeningOnly.Text = "Disable Opening Only";
            this.chbxDisableOpeningOnly.UseVisualStyleBackColor = true;
            this.chbxDisableOpeningOnly.CheckedChanged += new System.EventHandler(this.chbxDisableOpeningOnly_CheckedChanged);
            // 
            // chbxDisableAllAccess
            // 
            this.chbxDisableAllAccess.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxDisableAllAccess.AutoSize = true;
            this.chbxDisableAllAccess.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxDisableAllAccess.Location = new System.Drawing.Point(191, 69);
            this.chbxDisableAllAccess.Name = "chbxDisableAllAccess";
            this.chbxDisableAllAccess.Size = new System.Drawing.Size(113, 17);
            this.chbxDisableAllAccess.TabIndex = 3;
            this.chbxDisableAllAccess.Text = "Disable All Access";
            this.chbxDisableAllAccess.UseVisualStyleBackColor = true;
            this.chbxDisableAllAccess.CheckedChanged += new System.EventHandler(this.chbxDisableAllAccess_CheckedChanged);
            // 
            // chbxUser2
            // 
            this.chbxUser2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxUser2.AutoSize = true;
            this.chbxUser2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxUser2.Location = new System.Drawing.Point(303, 217);
            this.chbxUser2.Name = "chbxUser2";
            this.chbxUser2.Size = new System.Drawing.Size(64, 17);
            this.chbxUser2.TabIndex = 12;
            this.chbxUser2.Text = "User #2";
            this.chbxUser2.UseVisualStyleBackColor = true;
            this.chbxUser2.CheckedChanged += new System.EventHandler(this.chbxUser2_CheckedChanged);
            // 
            // chbxUser3
            // 
            this.chbxUser3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxUser3.AutoSize = true;
            this.chbxUser3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxUser3.Location = new System.Drawing.Point(303, 246);
            this.chbxUser3.Name = "chbxUser3";
            this.chbxUser3.Size = new System.Drawing.Size(64, 17);
            this.chbxUser3.TabIndex = 13;
            this.chbxUser3.Text = "User #3";
            this.chbxUser3.UseVisualStyleBackColor = true;
            this.chbxUser3.CheckedChanged += new System.EventHandler(this.chbxUser3_CheckedChanged);
            // 
            // chbxUser4
            // 
            this.chbxUser4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxUser4.AutoSize = true;
            this.chbxUser4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxUser4.Location = new System.Drawing.Point(303, 275);
            this.chbxUser4.Name = "chbxUser4";
            this.chbxUser4.Size = new System.Drawing.Size(64, 17);
            this.chbxUser4.TabIndex = 14;
            this.chbxUser4.Text = "User #4";
            this.chbxUser4.UseVisualStyleBackColor = true;
            this.chbxUser4.CheckedChanged += new System.EventHandler(this.chbxUser4_CheckedChanged);
            // 
            // chbxUser5
            // 
            this.chbxUser5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxUser5.AutoSize = true;
            this.chbxUser5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxUser5.Location = new System.Drawing.Point(303, 304);
            this.chbxUser5.Name = "chbxUser5";
            this.chbxUser5.Size = new System.Drawing.Size(64, 17);
            this.chbxUser5.TabIndex = 15;
            this.chbxUser5.Text = "User #5";
            this.chbxUser5.UseVisualStyleBackColor = true;
            this.chbxUser5.CheckedChanged += new System.EventHandler(this.chbxUser5_CheckedChanged);
            // 
            // chbxUser6
            // 
            this.chbxUser6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxUser6.AutoSize = true;
            this.chbxUser6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxUser6.Location = new System.Drawing.Point(303, 333);
            this.chbxUser6.Name = "chbxUser6";
            this.chbxUser6.Size = new System.Drawing.Size(64, 17);
            this.chbxUser6.TabIndex = 16;
            this.chbxUser6.Text = "User #6";
            this.chbxUser6.UseVisualStyleBackColor = true;
            this.chbxUser6.CheckedChanged += new System.EventHandler(this.chbxUser6_CheckedChanged);
            // 
            // chbxUser7
            // 
            this.chbxUser7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxUser7.AutoSize = true;
            this.chbxUser7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxUser7.Location = new System.Drawing.Point(303, 362);
            this.chbxUser7.Name = "chbxUser7";
            this.chbxUser7.Size = new System.Drawing.Size(64, 17);
            this.chbxUser7.TabIndex = 17;
            this.chbxUser7.Text = "User #7";
            this.chbxUser7.UseVisualStyleBackColor = true;
            this.chbxUser7.CheckedChanged += new System.EventHandler(this.chbxUser7_CheckedChanged);
            // 
            // chbxUser8
            // 
            this.chbxUser8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxUser8.AutoSize = true;
            this.chbxUser8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxUser8.Location = new System.Drawing.Point(303, 391);
            this.chbxUser8.Name = "chbxUser8";
            this.chbxUser8.Size = new System.Drawing.Size(64, 17);
            this.chbxUser8.TabIndex = 18;
            this.chbxUser8.Text = "User #8";
            this.chbxUser8.UseVisualStyleBackColor = true;
            this.chbxUser8.CheckedChanged += new System.EventHandler(this.chbxUser8_CheckedChanged);
            // 
            // chbxUser9
            // 
            this.chbxUser9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxUser9.AutoSize = true;
            this.chbxUser9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbxUser9.Location = new System.Drawing.Point(303, 420);
            this.chbxUser9.Name = "chbxUser9";
            this.chbxUser9.Size = new System.Drawing.Size(64, 17);
            this.chbxUser9.TabIndex = 19;
            this.chbxUser9.Text = "User #9";
            this.chbxUser9.UseVisualStyleBackColor = true;
            this.chbxUser9.CheckedChanged += new System.EventHandler(this.chbxUser9_CheckedChanged);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelectAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelectAll.Location = new System.Drawing.Point(287, 451);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(97, 23);
            this.btnSelectAll.TabIndex = 20;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(7, 499);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(587, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "WARNING! Users not installed or features not selected before sending to lock cannot be added later!!";
            // 
            // txtManager
            // 
            this.txtManager.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtManager.Location = new System.Drawing.Point(45, 445);
            this.txtManager.MaxLength = 9;
            this.txtManager.Name = "txtManager";
            this.txtManager.Size = new System.Drawing.Size(100, 20);
            this.txtManager.TabIndex = 9;
            this.txtManager.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtManager_KeyPress);
            // 
            // numComboLength
            // 
            this.numComboLength.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numComboLength.Location = new System.Drawing.Point(43, 239);
            this.numComboLength.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numComboLength.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numComboLength.Name = "numComboLength";
            this.numComboLength.Size = new System.Drawing.Size(37, 20);
            this.numComboLength.TabIndex = 8;
            this.numComboLength.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numComboLength.ValueChanged += new System.EventHandler(this.numComboLength_ValueChanged);
            // 
            // numOpenPeriod
            // 
            this.numOpenPeriod.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numOpenPeriod.Location = new System.Drawing.Point(546, 145);
            this.numOpenPeriod.Maximum = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.numOpenPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOpenPeriod.Name = "numOpenPeriod";
            this.numOpenPeriod.Size = new System.Drawing.Size(37, 20);
            this.numOpenPeriod.TabIndex = 7;
            this.numOpenPeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(415, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Open Period (1-19 min.)";
            // 
            // numDelayPeriod
            // 
            this.numDelayPeriod.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numDelayPeriod.Location = new System.Drawing.Point(547, 107);
            this.numDelayPeriod.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numDelayPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDelayPeriod.Name = "numDelayPeriod";
            this.numDelayPeriod.Size = new System.Drawing.Size(37, 20);
            this.numDelayPeriod.TabIndex = 6;
            this.numDelayPeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(415, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Delay Period (1-99 min.)";
            // 
            // chbxTimeDelayOn
            // 
            this.chbxTimeDelayOn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxTimeDelayOn.AutoSize = true;
            this.chbxTimeDelayOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxTimeDelayOn.Location = new System.Drawing.Point(472, 71);
            this.chbxTimeDelayOn.Name = "chbxTimeDelayOn";
            this.chbxTimeDelayOn.Size = new System.Drawing.Size(42, 17);
            this.chbxTimeDelayOn.TabIndex = 5;
            this.chbxTimeDelayOn.Text = "On";
            this.chbxTimeDelayOn.UseVisualStyleBackColor = true;
            this.chbxTimeDelayOn.CheckedChanged += new System.EventHandler(this.chbxTimeDelayOn_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(472, 274);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLoad.Location = new System.Drawing.Point(472, 333);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 22;
            this.btnLoad.Text = "&Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnTransmit
            // 
            this.btnTransmit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnTransmit.Location = new System.Drawing.Point(472, 392);
            this.btnTransmit.Name = "btnTransmit";
            this.btnTransmit.Size = new System.Drawing.Size(75, 23);
            this.btnTransmit.TabIndex = 23;
            this.btnTransmit.Text = "&Transmit";
            this.btnTransmit.UseVisualStyleBackColor = true;
            this.btnTransmit.Click += new System.EventHandler(this.btnTransmit_Click);
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnQuit.Location = new System.Drawing.Point(472, 451);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(75, 23);
            this.btnQuit.TabIndex = 24;
            this.btnQuit.Text = "&Quit";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuConfiguration,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(596, 24);
            this.menuStrip1.TabIndex = 22;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.quitToolStripMenuItem});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(35, 20);
            this.menuFile.Text = "&File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.loadToolStripMenuItem.Text = "&Load";
            this.loadToolStripMenuItem.ToolTipText = "Load users and lock settings from a file";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.ToolTipText = "Save users and lock settings to a file";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.quitToolStripMenuItem.Text = "&Quit";
            this.quitToolStripMenuItem.ToolTipText = "Exit LanvoVo Setup Software";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // menuConfiguration
            // 
            this.menuConfiguration.Name = "menuConfiguration";
            this.menuConfiguration.Size = new System.Drawing.Size(84, 20);
            this.menuConfiguration.Text = "&Configuration";
            this.menuConfiguration.ToolTipText = "List of available COM ports";
            this.menuConfiguration.Click += new System.EventHandler(this.menuConfiguration_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpTopicsToolStripMenuItem,
            this.versionToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // helpTopicsToolStripMenuItem
            // 
            this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
            this.helpTopicsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.helpTopicsToolStripMenuItem.Text = "Help Topics";
            this.helpTopicsToolStripMenuItem.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.versionToolStripMenuItem.Text = "Version";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(24, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 25);
            this.label5.TabIndex = 23;
            this.label5.Text = "Mode";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(172, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(184, 25);
            this.label6.TabIndex = 24;
            this.label6.Text = "External Signals";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(377, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 25);
            this.label1.TabIndex = 25;
            this.label1.Text = "Time Delay";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(396, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "Time Delay";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(24, 208);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(229, 25);
            this.label8.TabIndex = 9;
            this.label8.Text = "Combination Length:";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(26, 414);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(249, 25);
            this.label9.TabIndex = 28;
            this.label9.Text = "Manager Combination:";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(294, 179);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 25);
            this.label11.TabIndex = 30;
            this.label11.Text = "Users";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(439, 204);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(130, 25);
            this.label12.TabIndex = 31;
            this.label12.Text = "Lock Setup";
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(461, 236);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 25);
            this.label13.TabIndex = 32;
            this.label13.Text = "Options";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(26, 288);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(229, 25);
            this.label15.TabIndex = 34;
            this.label15.Text = "Master Combination:";
            // 
            // txtControlCode
            // 
            this.txtControlCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtControlCode.Location = new System.Drawing.Point(45, 319);
            this.txtControlCode.MaxLength = 8;
            this.txtControlCode.Name = "txtControlCode";
            this.txtControlCode.Size = new System.Drawing.Size(100, 20);
            this.txtControlCode.TabIndex = 10;
            this.txtControlCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtControlCode_KeyPress);
            // 
            // chbxControlCodeCapability
            // 
            this.chbxControlCodeCapability.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbxControlCodeCapability.AutoSize = true;
            this.chbxControlCodeCapability.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxControlCodeCapability.Location = new System.Drawing.Point(29, 358);
            this.chbxControlCodeCapability.Name = "chbxControlCodeCapability";
            this.chbxControlCodeCapability.Size = new System.Drawing.Size(198, 20);
            this.chbxControlCodeCapability.TabIndex = 11;
            this.chbxControlCodeCapability.Text = "Enable Master to Install /";
            this.chbxControlCodeCapability.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(12, 382);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(269, 16);
            this.label16.TabIndex = 37;
            this.label16.Text = "Reinstate / Disable /  Delete Manager";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LanvoVoSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(575, 510);
            this.ClientSize = new System.Drawing.Size(596, 520);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.chbxControlCodeCapability);
            this.Controls.Add(this.txtControlCode);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.txtManager);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chbxUser9);
            this.Controls.Add(this.chbxUser2);
            this.Controls.Add(this.chbxUser8);
            this.Controls.Add(this.chbxUser3);
            this.Controls.Add(this.chbxUser7);
            this.Controls.Add(this.chbxUser4);
            this.Controls.Add(this.chbxUser6);
            this.Controls.Add(this.chbxUser5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numComboLength);
            this.Controls.Add(this.numOpenPeriod);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numDelayPeriod);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chbxDisableOpeningOnly);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chbxTimeDelayOn);
            this.Controls.Add(this.chbxDisableAllAccess);
            this.Controls.Add(this.chbxTimeDelayOverride);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.chbxDualMode);
            this.Controls.Add(this.btnTransmit);
            this.Controls.Add(this.chbxSilentAlarm);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "LanvoVoSetup";
            this.Text = "LanvoVo Setup Software";
            this.Load += new System.EventHandler(this.LanvoVoSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numComboLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOpenPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayPeriod)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chbxDualMode;
        private System.Windows.Forms.CheckBox chbxSilentAlarm;
        private System.Windows.Forms.CheckBox chbxTimeDelayOverride;
        private System.Windows.Forms.CheckBox chbxDisableOpeningOnly;
        private System.Windows.Forms.CheckBox chbxDisableAllAccess;
        private System.Windows.Forms.CheckBox chbxUser2;
        private System.Windows.Forms.CheckBox chbxUser3;
        private System.Windows.Forms.CheckBox chbxUser4;
        private System.Windows.Forms.CheckBox chbxUser5;
        private System.Windows.Forms.CheckBox chbxUser6;
        private System.Windows.Forms.CheckBox chbxUser7;
        private System.Windows.Forms.CheckBox chbxUser8;
        private System.Windows.Forms.CheckBox chbxUser9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.TextBox txtManager;
        private System.Windows.Forms.NumericUpDown numComboLength;
        private System.Windows.Forms.NumericUpDown numOpenPeriod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numDelayPeriod;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chbxTimeDelayOn;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnTransmit;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuConfiguration;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtControlCode;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox chbxControlCodeCapability;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpTopicsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
    }
}
