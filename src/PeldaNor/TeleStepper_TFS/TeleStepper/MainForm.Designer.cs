namespace TeleStepper{
    partial class MainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.BackgroundWorker backgroundWorkerMainForm;
        private System.Windows.Forms.NumericUpDown Stand1UpDown;
        private System.Windows.Forms.Label lblStand1;
        private System.Windows.Forms.NumericUpDown Stand2UpDown;
        private System.Windows.Forms.Label lblStand2;
        private System.Windows.Forms.Label lblStand3;
        private System.Windows.Forms.NumericUpDown Stand3UpDown;
        private System.Windows.Forms.NumericUpDown Stand4UpDown;
        private System.Windows.Forms.Label lblStand4;
        private System.Windows.Forms.CheckBox checkBoxPairStand12;
        private System.Windows.Forms.CheckBox checkBoxPairStand34;
        private System.Windows.Forms.Label lblPairStands12;
        public System.Windows.Forms.Button buttonSearchForStands;
        private System.Windows.Forms.Button buttonLowerStands;
        private System.Windows.Forms.Label labelCurrentSpeaker;
        private System.Windows.Forms.DomainUpDown domainUpDownSpeaker;
        private System.Windows.Forms.Button buttonGoSpeaker;
        private System.Windows.Forms.Label lblStand5;
        private System.Windows.Forms.NumericUpDown Stand5UpDown;
        private System.Windows.Forms.Label lblStand6;
        private System.Windows.Forms.NumericUpDown Stand6UpDown;
        private System.Windows.Forms.NumericUpDown Stand7UpDown;
        private System.Windows.Forms.Label lblStand7;
        private System.Windows.Forms.CheckBox checkBoxPairStand56;
        private System.Windows.Forms.NumericUpDown Stand8UpDown;
        private System.Windows.Forms.CheckBox checkBoxPairStand78;
        private System.Windows.Forms.Label lblStand8;
        public System.Windows.Forms.Button buttonDataBase;
        private System.Windows.Forms.Button buttonCopyToDataBase;
        private System.Windows.Forms.Label lblPairStands34;
        private System.Windows.Forms.Label lblPairStands56;
        private System.Windows.Forms.Label lblPairStands78;
        private System.Windows.Forms.Label labelLastSearch;
        private System.Windows.Forms.Button buttonInitStands;
        private System.Windows.Forms.Label labelStandNotInit;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeleStepper.MainForm));
            this.backgroundWorkerMainForm = new System.ComponentModel.BackgroundWorker();
            this.Stand1UpDown = new System.Windows.Forms.NumericUpDown();
            this.lblStand1 = new System.Windows.Forms.Label();
            this.Stand2UpDown = new System.Windows.Forms.NumericUpDown();
            this.lblStand2 = new System.Windows.Forms.Label();
            this.lblStand3 = new System.Windows.Forms.Label();
            this.Stand3UpDown = new System.Windows.Forms.NumericUpDown();
            this.Stand4UpDown = new System.Windows.Forms.NumericUpDown();
            this.lblStand4 = new System.Windows.Forms.Label();
            this.checkBoxPairStand12 = new System.Windows.Forms.CheckBox();
            this.checkBoxPairStand34 = new System.Windows.Forms.CheckBox();
            this.lblPairStands12 = new System.Windows.Forms.Label();
            this.buttonSearchForStands = new System.Windows.Forms.Button();
            this.buttonDataBase = new System.Windows.Forms.Button();
            this.buttonLowerStands = new System.Windows.Forms.Button();
            this.labelCurrentSpeaker = new System.Windows.Forms.Label();
            this.domainUpDownSpeaker = new System.Windows.Forms.DomainUpDown();
            this.buttonGoSpeaker = new System.Windows.Forms.Button();
            this.lblStand5 = new System.Windows.Forms.Label();
            this.Stand5UpDown = new System.Windows.Forms.NumericUpDown();
            this.lblStand6 = new System.Windows.Forms.Label();
            this.Stand6UpDown = new System.Windows.Forms.NumericUpDown();
            this.Stand7UpDown = new System.Windows.Forms.NumericUpDown();
            this.lblStand7 = new System.Windows.Forms.Label();
            this.checkBoxPairStand56 = new System.Windows.Forms.CheckBox();
            this.Stand8UpDown = new System.Windows.Forms.NumericUpDown();
            this.checkBoxPairStand78 = new System.Windows.Forms.CheckBox();
            this.lblStand8 = new System.Windows.Forms.Label();
            this.buttonCopyToDataBase = new System.Windows.Forms.Button();
            this.lblPairStands34 = new System.Windows.Forms.Label();
            this.lblPairStands56 = new System.Windows.Forms.Label();
            this.lblPairStands78 = new System.Windows.Forms.Label();
            this.labelLastSearch = new System.Windows.Forms.Label();
            this.buttonInitStands = new System.Windows.Forms.Button();
            this.labelStandNotInit = new System.Windows.Forms.Label();
            this.timer1S = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.labelTele = new System.Windows.Forms.Label();
            this.labelVer = new System.Windows.Forms.Label();
            this.ReverseStand1UpDown = new TeleStepper.ReverseUpDown();
            this.ReverseStand2UpDown = new TeleStepper.ReverseUpDown();
            this.ReverseStand3UpDown = new TeleStepper.ReverseUpDown();
            this.ReverseStand4UpDown = new TeleStepper.ReverseUpDown();
            this.ReverseStand5UpDown = new TeleStepper.ReverseUpDown();
            this.ReverseStand6UpDown = new TeleStepper.ReverseUpDown();
            this.ReverseStand7UpDown = new TeleStepper.ReverseUpDown();
            this.ReverseStand8UpDown = new TeleStepper.ReverseUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.Stand1UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand2UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand3UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand4UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand5UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand6UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand7UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand8UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand8UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand7UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand6UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand5UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand4UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand3UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand2UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand1UpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorkerMainForm
            // 
            this.backgroundWorkerMainForm.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerMainForm_DoWork);
            // 
            // Stand1UpDown
            // 
            this.Stand1UpDown.AutoSize = true;
            this.Stand1UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Stand1UpDown.Location = new System.Drawing.Point(12, 344);
            this.Stand1UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Stand1UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.Stand1UpDown.Name = "Stand1UpDown";
            this.Stand1UpDown.Size = new System.Drawing.Size(61, 30);
            this.Stand1UpDown.TabIndex = 2;
            this.Stand1UpDown.ValueChanged += new System.EventHandler(this.Stand1UpDown_ValueChanged);
            // 
            // lblStand1
            // 
            this.lblStand1.AutoSize = true;
            this.lblStand1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStand1.Location = new System.Drawing.Point(9, 325);
            this.lblStand1.Name = "lblStand1";
            this.lblStand1.Size = new System.Drawing.Size(64, 17);
            this.lblStand1.TabIndex = 3;
            this.lblStand1.Text = "Stand 1";
            // 
            // Stand2UpDown
            // 
            this.Stand2UpDown.AutoSize = true;
            this.Stand2UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Stand2UpDown.Location = new System.Drawing.Point(92, 343);
            this.Stand2UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Stand2UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.Stand2UpDown.Name = "Stand2UpDown";
            this.Stand2UpDown.Size = new System.Drawing.Size(61, 30);
            this.Stand2UpDown.TabIndex = 6;
            this.Stand2UpDown.ValueChanged += new System.EventHandler(this.Stand2UpDown_ValueChanged);
            // 
            // lblStand2
            // 
            this.lblStand2.AutoSize = true;
            this.lblStand2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStand2.Location = new System.Drawing.Point(85, 325);
            this.lblStand2.Name = "lblStand2";
            this.lblStand2.Size = new System.Drawing.Size(64, 17);
            this.lblStand2.TabIndex = 7;
            this.lblStand2.Text = "Stand 2";
            // 
            // lblStand3
            // 
            this.lblStand3.AutoSize = true;
            this.lblStand3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStand3.Location = new System.Drawing.Point(165, 325);
            this.lblStand3.Name = "lblStand3";
            this.lblStand3.Size = new System.Drawing.Size(64, 17);
            this.lblStand3.TabIndex = 8;
            this.lblStand3.Text = "Stand 3";
            // 
            // Stand3UpDown
            // 
            this.Stand3UpDown.AutoSize = true;
            this.Stand3UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Stand3UpDown.Location = new System.Drawing.Point(172, 343);
            this.Stand3UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Stand3UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.Stand3UpDown.Name = "Stand3UpDown";
            this.Stand3UpDown.Size = new System.Drawing.Size(61, 30);
            this.Stand3UpDown.TabIndex = 9;
            this.Stand3UpDown.ValueChanged += new System.EventHandler(this.Stand3UpDown_ValueChanged);
            // 
            // Stand4UpDown
            // 
            this.Stand4UpDown.AutoSize = true;
            this.Stand4UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Stand4UpDown.Location = new System.Drawing.Point(257, 343);
            this.Stand4UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Stand4UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.Stand4UpDown.Name = "Stand4UpDown";
            this.Stand4UpDown.Size = new System.Drawing.Size(61, 30);
            this.Stand4UpDown.TabIndex = 10;
            this.Stand4UpDown.ValueChanged += new System.EventHandler(this.Stand4UpDown_ValueChanged);
            // 
            // lblStand4
            // 
            this.lblStand4.AutoSize = true;
            this.lblStand4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStand4.Location = new System.Drawing.Point(253, 325);
            this.lblStand4.Name = "lblStand4";
            this.lblStand4.Size = new System.Drawing.Size(64, 17);
            this.lblStand4.TabIndex = 11;
            this.lblStand4.Text = "Stand 4";
            // 
            // checkBoxPairStand12
            // 
            this.checkBoxPairStand12.AutoSize = true;
            this.checkBoxPairStand12.Checked = true;
            this.checkBoxPairStand12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPairStand12.Location = new System.Drawing.Point(73, 378);
            this.checkBoxPairStand12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxPairStand12.Name = "checkBoxPairStand12";
            this.checkBoxPairStand12.Size = new System.Drawing.Size(18, 17);
            this.checkBoxPairStand12.TabIndex = 12;
            this.checkBoxPairStand12.UseVisualStyleBackColor = true;
            // 
            // checkBoxPairStand34
            // 
            this.checkBoxPairStand34.AutoSize = true;
            this.checkBoxPairStand34.Checked = true;
            this.checkBoxPairStand34.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPairStand34.Location = new System.Drawing.Point(237, 380);
            this.checkBoxPairStand34.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxPairStand34.Name = "checkBoxPairStand34";
            this.checkBoxPairStand34.Size = new System.Drawing.Size(18, 17);
            this.checkBoxPairStand34.TabIndex = 15;
            this.checkBoxPairStand34.UseVisualStyleBackColor = true;
            // 
            // lblPairStands12
            // 
            this.lblPairStands12.AutoSize = true;
            this.lblPairStands12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPairStands12.Location = new System.Drawing.Point(-3, 407);
            this.lblPairStands12.Name = "lblPairStands12";
            this.lblPairStands12.Size = new System.Drawing.Size(152, 17);
            this.lblPairStands12.TabIndex = 16;
            this.lblPairStands12.Text = "Pair Stands 1 and 2";
            // 
            // buttonSearchForStands
            // 
            this.buttonSearchForStands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearchForStands.AutoSize = true;
            this.buttonSearchForStands.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonSearchForStands.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSearchForStands.Location = new System.Drawing.Point(789, 50);
            this.buttonSearchForStands.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonSearchForStands.Name = "buttonSearchForStands";
            this.buttonSearchForStands.Size = new System.Drawing.Size(153, 27);
            this.buttonSearchForStands.TabIndex = 17;
            this.buttonSearchForStands.Text = "Search For Stands";
            this.buttonSearchForStands.UseVisualStyleBackColor = true;
            this.buttonSearchForStands.Click += new System.EventHandler(this.buttonSearchForStands_Click);
            // 
            // buttonDataBase
            // 
            this.buttonDataBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDataBase.AutoSize = true;
            this.buttonDataBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonDataBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDataBase.Location = new System.Drawing.Point(789, 127);
            this.buttonDataBase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonDataBase.Name = "buttonDataBase";
            this.buttonDataBase.Size = new System.Drawing.Size(137, 27);
            this.buttonDataBase.TabIndex = 19;
            this.buttonDataBase.Text = "Open Data Base";
            this.buttonDataBase.UseVisualStyleBackColor = true;
            this.buttonDataBase.Click += new System.EventHandler(this.buttonDataBase_Click);
            // 
            // buttonLowerStands
            // 
            this.buttonLowerStands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLowerStands.AutoSize = true;
            this.buttonLowerStands.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonLowerStands.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLowerStands.Location = new System.Drawing.Point(800, 341);
            this.buttonLowerStands.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonLowerStands.Name = "buttonLowerStands";
            this.buttonLowerStands.Size = new System.Drawing.Size(144, 27);
            this.buttonLowerStands.TabIndex = 20;
            this.buttonLowerStands.Text = " Lower All Stands";
            this.buttonLowerStands.UseVisualStyleBackColor = true;
            this.buttonLowerStands.Click += new System.EventHandler(this.buttonLowerStands_Click);
            // 
            // labelCurrentSpeaker
            // 
            this.labelCurrentSpeaker.AutoSize = true;
            this.labelCurrentSpeaker.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentSpeaker.ForeColor = System.Drawing.Color.DarkRed;
            this.labelCurrentSpeaker.Location = new System.Drawing.Point(-1, 25);
            this.labelCurrentSpeaker.Name = "labelCurrentSpeaker";
            this.labelCurrentSpeaker.Size = new System.Drawing.Size(250, 18);
            this.labelCurrentSpeaker.TabIndex = 21;
            this.labelCurrentSpeaker.Text = "Click Go Button to Go to Preset";
            // 
            // domainUpDownSpeaker
            // 
            this.domainUpDownSpeaker.AutoSize = true;
            this.domainUpDownSpeaker.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.domainUpDownSpeaker.ForeColor = System.Drawing.Color.DarkRed;
            this.domainUpDownSpeaker.Items.Add("Speaker1");
            this.domainUpDownSpeaker.Items.Add("Speaker2");
            this.domainUpDownSpeaker.Items.Add("Speaker3");
            this.domainUpDownSpeaker.Items.Add("Speaker4");
            this.domainUpDownSpeaker.Location = new System.Drawing.Point(1, 49);
            this.domainUpDownSpeaker.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.domainUpDownSpeaker.Name = "domainUpDownSpeaker";
            this.domainUpDownSpeaker.Size = new System.Drawing.Size(211, 27);
            this.domainUpDownSpeaker.TabIndex = 23;
            this.domainUpDownSpeaker.SelectedItemChanged += new System.EventHandler(this.domainUpDownSpeaker_SelectedItemChanged);
            // 
            // buttonGoSpeaker
            // 
            this.buttonGoSpeaker.AutoSize = true;
            this.buttonGoSpeaker.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoSpeaker.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGoSpeaker.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonGoSpeaker.Location = new System.Drawing.Point(217, 49);
            this.buttonGoSpeaker.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonGoSpeaker.Name = "buttonGoSpeaker";
            this.buttonGoSpeaker.Size = new System.Drawing.Size(39, 27);
            this.buttonGoSpeaker.TabIndex = 24;
            this.buttonGoSpeaker.Text = "Go";
            this.buttonGoSpeaker.UseVisualStyleBackColor = true;
            this.buttonGoSpeaker.Click += new System.EventHandler(this.buttonGoSpeaker_Click);
            // 
            // lblStand5
            // 
            this.lblStand5.AutoSize = true;
            this.lblStand5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStand5.Location = new System.Drawing.Point(344, 325);
            this.lblStand5.Name = "lblStand5";
            this.lblStand5.Size = new System.Drawing.Size(64, 17);
            this.lblStand5.TabIndex = 25;
            this.lblStand5.Text = "Stand 5";
            // 
            // Stand5UpDown
            // 
            this.Stand5UpDown.AutoSize = true;
            this.Stand5UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Stand5UpDown.Location = new System.Drawing.Point(348, 343);
            this.Stand5UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Stand5UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.Stand5UpDown.Name = "Stand5UpDown";
            this.Stand5UpDown.Size = new System.Drawing.Size(61, 30);
            this.Stand5UpDown.TabIndex = 26;
            this.Stand5UpDown.ValueChanged += new System.EventHandler(this.Stand5UpDown_ValueChanged);
            // 
            // lblStand6
            // 
            this.lblStand6.AutoSize = true;
            this.lblStand6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStand6.Location = new System.Drawing.Point(433, 325);
            this.lblStand6.Name = "lblStand6";
            this.lblStand6.Size = new System.Drawing.Size(64, 17);
            this.lblStand6.TabIndex = 27;
            this.lblStand6.Text = "Stand 6";
            // 
            // Stand6UpDown
            // 
            this.Stand6UpDown.AutoSize = true;
            this.Stand6UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Stand6UpDown.Location = new System.Drawing.Point(440, 343);
            this.Stand6UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Stand6UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.Stand6UpDown.Name = "Stand6UpDown";
            this.Stand6UpDown.Size = new System.Drawing.Size(61, 30);
            this.Stand6UpDown.TabIndex = 28;
            this.Stand6UpDown.ValueChanged += new System.EventHandler(this.Stand6UpDown_ValueChanged);
            // 
            // Stand7UpDown
            // 
            this.Stand7UpDown.AutoSize = true;
            this.Stand7UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Stand7UpDown.Location = new System.Drawing.Point(525, 343);
            this.Stand7UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Stand7UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.Stand7UpDown.Name = "Stand7UpDown";
            this.Stand7UpDown.Size = new System.Drawing.Size(61, 30);
            this.Stand7UpDown.TabIndex = 31;
            this.Stand7UpDown.ValueChanged += new System.EventHandler(this.Stand7UpDown_ValueChanged);
            // 
            // lblStand7
            // 
            this.lblStand7.AutoSize = true;
            this.lblStand7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStand7.Location = new System.Drawing.Point(523, 325);
            this.lblStand7.Name = "lblStand7";
            this.lblStand7.Size = new System.Drawing.Size(64, 17);
            this.lblStand7.TabIndex = 32;
            this.lblStand7.Text = "Stand 7";
            // 
            // checkBoxPairStand56
            // 
            this.checkBoxPairStand56.AutoSize = true;
            this.checkBoxPairStand56.Checked = true;
            this.checkBoxPairStand56.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPairStand56.Location = new System.Drawing.Point(417, 380);
            this.checkBoxPairStand56.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxPairStand56.Name = "checkBoxPairStand56";
            this.checkBoxPairStand56.Size = new System.Drawing.Size(18, 17);
            this.checkBoxPairStand56.TabIndex = 33;
            this.checkBoxPairStand56.UseVisualStyleBackColor = true;
            // 
            // Stand8UpDown
            // 
            this.Stand8UpDown.AutoSize = true;
            this.Stand8UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Stand8UpDown.Location = new System.Drawing.Point(613, 343);
            this.Stand8UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Stand8UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.Stand8UpDown.Name = "Stand8UpDown";
            this.Stand8UpDown.Size = new System.Drawing.Size(61, 30);
            this.Stand8UpDown.TabIndex = 34;
            this.Stand8UpDown.ValueChanged += new System.EventHandler(this.Stand8UpDown_ValueChanged);
            // 
            // checkBoxPairStand78
            // 
            this.checkBoxPairStand78.AutoSize = true;
            this.checkBoxPairStand78.Checked = true;
            this.checkBoxPairStand78.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPairStand78.Location = new System.Drawing.Point(592, 380);
            this.checkBoxPairStand78.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxPairStand78.Name = "checkBoxPairStand78";
            this.checkBoxPairStand78.Size = new System.Drawing.Size(18, 17);
            this.checkBoxPairStand78.TabIndex = 35;
            this.checkBoxPairStand78.UseVisualStyleBackColor = true;
            // 
            // lblStand8
            // 
            this.lblStand8.AutoSize = true;
            this.lblStand8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStand8.Location = new System.Drawing.Point(607, 325);
            this.lblStand8.Name = "lblStand8";
            this.lblStand8.Size = new System.Drawing.Size(64, 17);
            this.lblStand8.TabIndex = 36;
            this.lblStand8.Text = "Stand 8";
            // 
            // buttonCopyToDataBase
            // 
            this.buttonCopyToDataBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopyToDataBase.AutoSize = true;
            this.buttonCopyToDataBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonCopyToDataBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCopyToDataBase.Location = new System.Drawing.Point(789, 177);
            this.buttonCopyToDataBase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonCopyToDataBase.Name = "buttonCopyToDataBase";
            this.buttonCopyToDataBase.Size = new System.Drawing.Size(153, 27);
            this.buttonCopyToDataBase.TabIndex = 37;
            this.buttonCopyToDataBase.Text = "Copy to Data Base";
            this.buttonCopyToDataBase.UseVisualStyleBackColor = true;
            this.buttonCopyToDataBase.Click += new System.EventHandler(this.buttonCopyToDataBase_Click);
            // 
            // lblPairStands34
            // 
            this.lblPairStands34.AutoSize = true;
            this.lblPairStands34.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPairStands34.Location = new System.Drawing.Point(165, 407);
            this.lblPairStands34.Name = "lblPairStands34";
            this.lblPairStands34.Size = new System.Drawing.Size(152, 17);
            this.lblPairStands34.TabIndex = 38;
            this.lblPairStands34.Text = "Pair Stands 3 and 4";
            // 
            // lblPairStands56
            // 
            this.lblPairStands56.AutoSize = true;
            this.lblPairStands56.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPairStands56.Location = new System.Drawing.Point(347, 407);
            this.lblPairStands56.Name = "lblPairStands56";
            this.lblPairStands56.Size = new System.Drawing.Size(152, 17);
            this.lblPairStands56.TabIndex = 39;
            this.lblPairStands56.Text = "Pair Stands 5 and 6";
            // 
            // lblPairStands78
            // 
            this.lblPairStands78.AutoSize = true;
            this.lblPairStands78.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPairStands78.Location = new System.Drawing.Point(523, 407);
            this.lblPairStands78.Name = "lblPairStands78";
            this.lblPairStands78.Size = new System.Drawing.Size(152, 17);
            this.lblPairStands78.TabIndex = 40;
            this.lblPairStands78.Text = "Pair Stands 7 and 8";
            // 
            // labelLastSearch
            // 
            this.labelLastSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLastSearch.AutoSize = true;
            this.labelLastSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLastSearch.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelLastSearch.Location = new System.Drawing.Point(757, 95);
            this.labelLastSearch.Name = "labelLastSearch";
            this.labelLastSearch.Size = new System.Drawing.Size(214, 17);
            this.labelLastSearch.TabIndex = 41;
            this.labelLastSearch.Text = "Last Search Found 0 Stands";
            // 
            // buttonInitStands
            // 
            this.buttonInitStands.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInitStands.AutoSize = true;
            this.buttonInitStands.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonInitStands.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonInitStands.Location = new System.Drawing.Point(801, 303);
            this.buttonInitStands.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonInitStands.Name = "buttonInitStands";
            this.buttonInitStands.Size = new System.Drawing.Size(95, 27);
            this.buttonInitStands.TabIndex = 42;
            this.buttonInitStands.Text = "Init Stands";
            this.buttonInitStands.UseVisualStyleBackColor = true;
            this.buttonInitStands.Click += new System.EventHandler(this.buttonInitStands_Click);
            // 
            // labelStandNotInit
            // 
            this.labelStandNotInit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStandNotInit.AutoSize = true;
            this.labelStandNotInit.ForeColor = System.Drawing.Color.Red;
            this.labelStandNotInit.Location = new System.Drawing.Point(757, 283);
            this.labelStandNotInit.Name = "labelStandNotInit";
            this.labelStandNotInit.Size = new System.Drawing.Size(200, 17);
            this.labelStandNotInit.TabIndex = 43;
            this.labelStandNotInit.Text = "Warning! Stands Not Initialized";
            this.labelStandNotInit.Visible = false;
            // 
            // timer1S
            // 
            this.timer1S.Interval = 1000;
            this.timer1S.Tick += new System.EventHandler(this.timer1S_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "PeldaNor";
            this.notifyIcon1.Visible = true;
            // 
            // labelTele
            // 
            this.labelTele.AutoSize = true;
            this.labelTele.Location = new System.Drawing.Point(317, 460);
            this.labelTele.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTele.Name = "labelTele";
            this.labelTele.Size = new System.Drawing.Size(147, 17);
            this.labelTele.TabIndex = 44;
            this.labelTele.Text = "PeldaNor V04.0.1";
            this.labelTele.UseWaitCursor = true;
            this.labelTele.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelTele_MouseDoubleClick);
            // 
            // labelVer
            // 
            this.labelVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelVer.AutoSize = true;
            this.labelVer.Location = new System.Drawing.Point(466, 460);
            this.labelVer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVer.Name = "labelVer";
            this.labelVer.Size = new System.Drawing.Size(73, 17);
            this.labelVer.TabIndex = 45;
            this.labelVer.Text = SW_VERSION;
            // 
            // ReverseStand1UpDown
            // 
            this.ReverseStand1UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReverseStand1UpDown.Location = new System.Drawing.Point(12, 344);
            this.ReverseStand1UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReverseStand1UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.ReverseStand1UpDown.Name = "ReverseStand1UpDown";
            this.ReverseStand1UpDown.Size = new System.Drawing.Size(61, 30);
            this.ReverseStand1UpDown.TabIndex = 46;
            this.ReverseStand1UpDown.ValueChanged += new System.EventHandler(this.ReverseStand1UpDown_ValueChanged);
            // 
            // ReverseStand2UpDown
            // 
            this.ReverseStand2UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReverseStand2UpDown.Location = new System.Drawing.Point(92, 343);
            this.ReverseStand2UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReverseStand2UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.ReverseStand2UpDown.Name = "ReverseStand2UpDown";
            this.ReverseStand2UpDown.Size = new System.Drawing.Size(61, 30);
            this.ReverseStand2UpDown.TabIndex = 47;
            this.ReverseStand2UpDown.ValueChanged += new System.EventHandler(this.ReverseStand2UpDown_ValueChanged);
            // 
            // ReverseStand3UpDown
            // 
            this.ReverseStand3UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReverseStand3UpDown.Location = new System.Drawing.Point(172, 343);
            this.ReverseStand3UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReverseStand3UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.ReverseStand3UpDown.Name = "ReverseStand3UpDown";
            this.ReverseStand3UpDown.Size = new System.Drawing.Size(61, 30);
            this.ReverseStand3UpDown.TabIndex = 48;
            this.ReverseStand3UpDown.ValueChanged += new System.EventHandler(this.ReverseStand3UpDown_ValueChanged);
            // 
            // ReverseStand4UpDown
            // 
            this.ReverseStand4UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReverseStand4UpDown.Location = new System.Drawing.Point(257, 343);
            this.ReverseStand4UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReverseStand4UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.ReverseStand4UpDown.Name = "ReverseStand4UpDown";
            this.ReverseStand4UpDown.Size = new System.Drawing.Size(61, 30);
            this.ReverseStand4UpDown.TabIndex = 49;
            this.ReverseStand4UpDown.ValueChanged += new System.EventHandler(this.ReverseStand4UpDown_ValueChanged);
            // 
            // ReverseStand5UpDown
            // 
            this.ReverseStand5UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReverseStand5UpDown.Location = new System.Drawing.Point(348, 343);
            this.ReverseStand5UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReverseStand5UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.ReverseStand5UpDown.Name = "ReverseStand5UpDown";
            this.ReverseStand5UpDown.Size = new System.Drawing.Size(61, 30);
            this.ReverseStand5UpDown.TabIndex = 50;
            this.ReverseStand5UpDown.ValueChanged += new System.EventHandler(this.ReverseStand5UpDown_ValueChanged);
            // 
            // ReverseStand6UpDown
            // 
            this.ReverseStand6UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReverseStand6UpDown.Location = new System.Drawing.Point(440, 343);
            this.ReverseStand6UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReverseStand6UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.ReverseStand6UpDown.Name = "ReverseStand6UpDown";
            this.ReverseStand6UpDown.Size = new System.Drawing.Size(61, 30);
            this.ReverseStand6UpDown.TabIndex = 51;
            this.ReverseStand6UpDown.ValueChanged += new System.EventHandler(this.ReverseStand6UpDown_ValueChanged);
            // 
            // ReverseStand7UpDown
            // 
            this.ReverseStand7UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReverseStand7UpDown.Location = new System.Drawing.Point(525, 343);
            this.ReverseStand7UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReverseStand7UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.ReverseStand7UpDown.Name = "ReverseStand7UpDown";
            this.ReverseStand7UpDown.Size = new System.Drawing.Size(61, 30);
            this.ReverseStand7UpDown.TabIndex = 52;
            this.ReverseStand7UpDown.ValueChanged += new System.EventHandler(this.ReverseStand7UpDown_ValueChanged);
            // 
            // ReverseStand8UpDown
            // 
            this.ReverseStand8UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReverseStand8UpDown.Location = new System.Drawing.Point(611, 343);
            this.ReverseStand8UpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReverseStand8UpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.ReverseStand8UpDown.Name = "ReverseStand8UpDown";
            this.ReverseStand8UpDown.Size = new System.Drawing.Size(61, 30);
            this.ReverseStand8UpDown.TabIndex = 53;
            this.ReverseStand8UpDown.ValueChanged += new System.EventHandler(this.ReverseStand8UpDown_ValueChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 478);
            this.Controls.Add(this.ReverseStand8UpDown);
            this.Controls.Add(this.ReverseStand7UpDown);
            this.Controls.Add(this.ReverseStand6UpDown);
            this.Controls.Add(this.ReverseStand5UpDown);
            this.Controls.Add(this.ReverseStand4UpDown);
            this.Controls.Add(this.ReverseStand3UpDown);
            this.Controls.Add(this.ReverseStand2UpDown);
            this.Controls.Add(this.ReverseStand1UpDown);
            this.Controls.Add(this.labelVer);
            this.Controls.Add(this.labelTele);
            this.Controls.Add(this.labelStandNotInit);
            this.Controls.Add(this.buttonInitStands);
            this.Controls.Add(this.labelLastSearch);
            this.Controls.Add(this.lblPairStands78);
            this.Controls.Add(this.lblPairStands56);
            this.Controls.Add(this.lblPairStands34);
            this.Controls.Add(this.buttonCopyToDataBase);
            this.Controls.Add(this.lblStand8);
            this.Controls.Add(this.checkBoxPairStand78);
            this.Controls.Add(this.Stand8UpDown);
            this.Controls.Add(this.checkBoxPairStand56);
            this.Controls.Add(this.lblStand7);
            this.Controls.Add(this.Stand7UpDown);
            this.Controls.Add(this.Stand6UpDown);
            this.Controls.Add(this.lblStand6);
            this.Controls.Add(this.Stand5UpDown);
            this.Controls.Add(this.lblStand5);
            this.Controls.Add(this.buttonGoSpeaker);
            this.Controls.Add(this.domainUpDownSpeaker);
            this.Controls.Add(this.labelCurrentSpeaker);
            this.Controls.Add(this.buttonLowerStands);
            this.Controls.Add(this.buttonDataBase);
            this.Controls.Add(this.buttonSearchForStands);
            this.Controls.Add(this.lblPairStands12);
            this.Controls.Add(this.checkBoxPairStand34);
            this.Controls.Add(this.checkBoxPairStand12);
            this.Controls.Add(this.lblStand4);
            this.Controls.Add(this.Stand4UpDown);
            this.Controls.Add(this.Stand3UpDown);
            this.Controls.Add(this.lblStand3);
            this.Controls.Add(this.lblStand2);
            this.Controls.Add(this.Stand2UpDown);
            this.Controls.Add(this.lblStand1);
            this.Controls.Add(this.Stand1UpDown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximumSize = new System.Drawing.Size(999, 598);
            this.Name = "MainForm";
            this.Text = "PeldaNor";
            this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.Stand1UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand2UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand3UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand4UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand5UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand6UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand7UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stand8UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand8UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand7UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand6UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand5UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand4UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand3UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand2UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReverseStand1UpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        private System.Windows.Forms.Timer timer1S;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        #region DomainLabel
        private System.Windows.Forms.Label labelTele;
        #endregion
        private System.Windows.Forms.Label labelVer;
        private ReverseUpDown ReverseStand1UpDown;
        private ReverseUpDown ReverseStand2UpDown;
        private ReverseUpDown ReverseStand3UpDown;
        private ReverseUpDown ReverseStand4UpDown;
        private ReverseUpDown ReverseStand5UpDown;
        private ReverseUpDown ReverseStand6UpDown;
        private ReverseUpDown ReverseStand7UpDown;
        private ReverseUpDown ReverseStand8UpDown;
    }
}
