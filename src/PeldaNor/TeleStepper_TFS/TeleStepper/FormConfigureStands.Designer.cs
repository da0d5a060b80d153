namespace TeleStepper
{
    partial class FormConfigureStands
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
            this.checkBoxCeilingMount = new System.Windows.Forms.CheckBox();
            this.groupBoxCmd = new System.Windows.Forms.GroupBox();
            this.labelStand = new System.Windows.Forms.Label();
            this.numericUpDownStand = new System.Windows.Forms.NumericUpDown();
            this.labelCmd = new System.Windows.Forms.Label();
            this.textBoxCmd = new System.Windows.Forms.TextBox();
            this.buttonSendCmd = new System.Windows.Forms.Button();
            this.labelReply = new System.Windows.Forms.Label();
            this.buttonCloseConfig = new System.Windows.Forms.Button();
            this.groupBoxCmd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStand)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxCeilingMount
            // 
            this.checkBoxCeilingMount.AutoSize = true;
            this.checkBoxCeilingMount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCeilingMount.Location = new System.Drawing.Point(21, 15);
            this.checkBoxCeilingMount.Name = "checkBoxCeilingMount";
            this.checkBoxCeilingMount.Size = new System.Drawing.Size(131, 22);
            this.checkBoxCeilingMount.TabIndex = 0;
            this.checkBoxCeilingMount.Text = "Ceiling Mount";
            this.checkBoxCeilingMount.UseVisualStyleBackColor = true;
            // 
            // groupBoxCmd
            // 
            this.groupBoxCmd.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBoxCmd.Controls.Add(this.labelReply);
            this.groupBoxCmd.Controls.Add(this.buttonSendCmd);
            this.groupBoxCmd.Controls.Add(this.textBoxCmd);
            this.groupBoxCmd.Controls.Add(this.labelCmd);
            this.groupBoxCmd.Controls.Add(this.numericUpDownStand);
            this.groupBoxCmd.Controls.Add(this.labelStand);
            this.groupBoxCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCmd.Location = new System.Drawing.Point(21, 50);
            this.groupBoxCmd.Name = "groupBoxCmd";
            this.groupBoxCmd.Size = new System.Drawing.Size(400, 140);
            this.groupBoxCmd.TabIndex = 1;
            this.groupBoxCmd.TabStop = false;
            this.groupBoxCmd.Text = "Send Command To Stand";
            // 
            // labelStand
            // 
            this.labelStand.AutoSize = true;
            this.labelStand.Location = new System.Drawing.Point(15, 32);
            this.labelStand.Name = "labelStand";
            this.labelStand.Size = new System.Drawing.Size(52, 18);
            this.labelStand.TabIndex = 0;
            this.labelStand.Text = "Stand";
            // 
            // numericUpDownStand
            // 
            this.numericUpDownStand.Location = new System.Drawing.Point(100, 30);
            this.numericUpDownStand.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownStand.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStand.Name = "numericUpDownStand";
            this.numericUpDownStand.Size = new System.Drawing.Size(61, 24);
            this.numericUpDownStand.TabIndex = 1;
            this.numericUpDownStand.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelCmd
            // 
            this.labelCmd.AutoSize = true;
            this.labelCmd.Location = new System.Drawing.Point(15, 66);
            this.labelCmd.Name = "labelCmd";
            this.labelCmd.Size = new System.Drawing.Size(86, 18);
            this.labelCmd.TabIndex = 2;
            this.labelCmd.Text = "Command";
            // 
            // textBoxCmd
            // 
            this.textBoxCmd.Location = new System.Drawing.Point(100, 63);
            this.textBoxCmd.MaxLength = 10;
            this.textBoxCmd.Name = "textBoxCmd";
            this.textBoxCmd.Size = new System.Drawing.Size(150, 24);
            this.textBoxCmd.TabIndex = 3;
            // 
            // buttonSendCmd
            // 
            this.buttonSendCmd.Location = new System.Drawing.Point(270, 60);
            this.buttonSendCmd.Name = "buttonSendCmd";
            this.buttonSendCmd.Size = new System.Drawing.Size(110, 30);
            this.buttonSendCmd.TabIndex = 4;
            this.buttonSendCmd.Text = "Send";
            this.buttonSendCmd.UseVisualStyleBackColor = true;
            this.buttonSendCmd.Click += new System.EventHandler(this.buttonSendCmd_Click);
            // 
            // labelReply
            // 
            this.labelReply.AutoSize = true;
            this.labelReply.Location = new System.Drawing.Point(15, 104);
            this.labelReply.Name = "labelReply";
            this.labelReply.Size = new System.Drawing.Size(0, 18);
            this.labelReply.TabIndex = 5;
            // 
            // buttonCloseConfig
            // 
            this.buttonCloseConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCloseConfig.Location = new System.Drawing.Point(202, 205);
            this.buttonCloseConfig.Name = "buttonCloseConfig";
            this.buttonCloseConfig.Size = new System.Drawing.Size(219, 32);
            this.buttonCloseConfig.TabIndex = 2;
            this.buttonCloseConfig.Text = "Close Window";
            this.buttonCloseConfig.UseVisualStyleBackColor = true;
            this.buttonCloseConfig.Click += new System.EventHandler(this.buttonCloseConfig_Click);
            // 
            // FormConfigureStands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 252);
            this.Controls.Add(this.buttonCloseConfig);
            this.Controls.Add(this.groupBoxCmd);
            this.Controls.Add(this.checkBoxCeilingMount);
            this.MaximizeBox = false;
            this.Name = "FormConfigureStands";
            this.Text = "Stand Config";
            this.groupBoxCmd.ResumeLayout(false);
            this.groupBoxCmd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStand)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox checkBoxCeilingMount;
        private System.Windows.Forms.GroupBox groupBoxCmd;
        private System.Windows.Forms.Label labelStand;
        private System.Windows.Forms.NumericUpDown numericUpDownStand;
        private System.Windows.Forms.Label labelCmd;
        private System.Windows.Forms.TextBox textBoxCmd;
        private System.Windows.Forms.Button buttonSendCmd;
        private System.Windows.Forms.Label labelReply;
        private System.Windows.Forms.Button buttonCloseConfig;
    }
}
