namespace TeleStepper
{
    partial class FormSearchForStands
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearchForStands));
            this.labelSearchStand1 = new System.Windows.Forms.Label();
            this.labelSearchStand2 = new System.Windows.Forms.Label();
            this.labelSearchStand3 = new System.Windows.Forms.Label();
            this.labelSearchStand4 = new System.Windows.Forms.Label();
            this.buttonCloseSearchForStandForm = new System.Windows.Forms.Button();
            this.backgroundWorkerSearchForStands = new System.ComponentModel.BackgroundWorker();
            this.labelStandsFound = new System.Windows.Forms.Label();
            this.comboBoxComPort = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.labelSearchStand5 = new System.Windows.Forms.Label();
            this.labelSearchStand6 = new System.Windows.Forms.Label();
            this.labelSearchStand7 = new System.Windows.Forms.Label();
            this.labelSearchStand8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelNoComPorts = new System.Windows.Forms.Label();
            this.labelCantOpenComPort = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSearchStand1
            // 
            this.labelSearchStand1.AutoSize = true;
            this.labelSearchStand1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchStand1.Location = new System.Drawing.Point(19, 91);
            this.labelSearchStand1.Name = "labelSearchStand1";
            this.labelSearchStand1.Size = new System.Drawing.Size(171, 18);
            this.labelSearchStand1.TabIndex = 0;
            this.labelSearchStand1.Text = "Searching for Stand 1";
            this.labelSearchStand1.Visible = false;
            // 
            // labelSearchStand2
            // 
            this.labelSearchStand2.AutoSize = true;
            this.labelSearchStand2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchStand2.Location = new System.Drawing.Point(19, 121);
            this.labelSearchStand2.Name = "labelSearchStand2";
            this.labelSearchStand2.Size = new System.Drawing.Size(171, 18);
            this.labelSearchStand2.TabIndex = 1;
            this.labelSearchStand2.Text = "Searching for Stand 2";
            this.labelSearchStand2.Visible = false;
            // 
            // labelSearchStand3
            // 
            this.labelSearchStand3.AutoSize = true;
            this.labelSearchStand3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchStand3.Location = new System.Drawing.Point(19, 153);
            this.labelSearchStand3.Name = "labelSearchStand3";
            this.labelSearchStand3.Size = new System.Drawing.Size(171, 18);
            this.labelSearchStand3.TabIndex = 2;
            this.labelSearchStand3.Text = "Searching for Stand 3";
            this.labelSearchStand3.Visible = false;
            // 
            // labelSearchStand4
            // 
            this.labelSearchStand4.AutoSize = true;
            this.labelSearchStand4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchStand4.Location = new System.Drawing.Point(19, 185);
            this.labelSearchStand4.Name = "labelSearchStand4";
            this.labelSearchStand4.Size = new System.Drawing.Size(171, 18);
            this.labelSearchStand4.TabIndex = 3;
            this.labelSearchStand4.Text = "Searching for Stand 4";
            this.labelSearchStand4.Visible = false;
            // 
            // buttonCloseSearchForStandForm
            // 
            this.buttonCloseSearchForStandForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCloseSearchForStandForm.Location = new System.Drawing.Point(323, 370);
            this.buttonCloseSearchForStandForm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonCloseSearchForStandForm.Name = "buttonCloseSearchForStandForm";
            this.buttonCloseSearchForStandForm.Size = new System.Drawing.Size(219, 32);
            this.buttonCloseSearchForStandForm.TabIndex = 5;
            this.buttonCloseSearchForStandForm.Text = "Close Window";
            this.buttonCloseSearchForStandForm.UseVisualStyleBackColor = true;
            this.buttonCloseSearchForStandForm.Click += new System.EventHandler(this.buttonCloseSearchForStandForm_Click);
            // 
            // labelStandsFound
            // 
            this.labelStandsFound.AutoSize = true;
            this.labelStandsFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStandsFound.Location = new System.Drawing.Point(27, 361);
            this.labelStandsFound.Name = "labelStandsFound";
            this.labelStandsFound.Size = new System.Drawing.Size(124, 20);
            this.labelStandsFound.TabIndex = 9;
            this.labelStandsFound.Text = "Stands Found";
            this.labelStandsFound.Visible = false;
            // 
            // comboBoxComPort
            // 
            this.comboBoxComPort.FormattingEnabled = true;
            this.comboBoxComPort.Location = new System.Drawing.Point(339, 31);
            this.comboBoxComPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxComPort.Name = "comboBoxComPort";
            this.comboBoxComPort.Size = new System.Drawing.Size(84, 24);
            this.comboBoxComPort.TabIndex = 10;
            this.comboBoxComPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxComPort_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(335, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 18);
            this.label1.TabIndex = 11;
            this.label1.Text = "Com Port";
            // 
            // buttonStart
            // 
            this.buttonStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStart.Location = new System.Drawing.Point(21, 33);
            this.buttonStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(179, 34);
            this.buttonStart.TabIndex = 12;
            this.buttonStart.Text = "Start Search";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // labelSearchStand5
            // 
            this.labelSearchStand5.AutoSize = true;
            this.labelSearchStand5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchStand5.Location = new System.Drawing.Point(19, 217);
            this.labelSearchStand5.Name = "labelSearchStand5";
            this.labelSearchStand5.Size = new System.Drawing.Size(171, 18);
            this.labelSearchStand5.TabIndex = 13;
            this.labelSearchStand5.Text = "Searching for Stand 5";
            this.labelSearchStand5.Visible = false;
            // 
            // labelSearchStand6
            // 
            this.labelSearchStand6.AutoSize = true;
            this.labelSearchStand6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchStand6.Location = new System.Drawing.Point(19, 249);
            this.labelSearchStand6.Name = "labelSearchStand6";
            this.labelSearchStand6.Size = new System.Drawing.Size(171, 18);
            this.labelSearchStand6.TabIndex = 15;
            this.labelSearchStand6.Text = "Searching for Stand 6";
            this.labelSearchStand6.Visible = false;
            // 
            // labelSearchStand7
            // 
            this.labelSearchStand7.AutoSize = true;
            this.labelSearchStand7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchStand7.Location = new System.Drawing.Point(19, 279);
            this.labelSearchStand7.Name = "labelSearchStand7";
            this.labelSearchStand7.Size = new System.Drawing.Size(171, 18);
            this.labelSearchStand7.TabIndex = 18;
            this.labelSearchStand7.Text = "Searching for Stand 7";
            this.labelSearchStand7.Visible = false;
            // 
            // labelSearchStand8
            // 
            this.labelSearchStand8.AutoSize = true;
            this.labelSearchStand8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchStand8.Location = new System.Drawing.Point(19, 310);
            this.labelSearchStand8.Name = "labelSearchStand8";
            this.labelSearchStand8.Size = new System.Drawing.Size(171, 18);
            this.labelSearchStand8.TabIndex = 19;
            this.labelSearchStand8.Text = "Searching for Stand 8";
            this.labelSearchStand8.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Controls.Add(this.labelSearchStand8);
            this.groupBox1.Controls.Add(this.labelSearchStand7);
            this.groupBox1.Controls.Add(this.labelSearchStand6);
            this.groupBox1.Controls.Add(this.labelSearchStand5);
            this.groupBox1.Controls.Add(this.buttonStart);
            this.groupBox1.Controls.Add(this.labelStandsFound);
            this.groupBox1.Controls.Add(this.labelSearchStand4);
            this.groupBox1.Controls.Add(this.labelSearchStand3);
            this.groupBox1.Controls.Add(this.labelSearchStand2);
            this.groupBox1.Controls.Add(this.labelSearchStand1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(21, 10);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(261, 421);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search For Stands";
            // 
            // labelNoComPorts
            // 
            this.labelNoComPorts.AutoSize = true;
            this.labelNoComPorts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoComPorts.ForeColor = System.Drawing.Color.DarkRed;
            this.labelNoComPorts.Location = new System.Drawing.Point(335, 59);
            this.labelNoComPorts.Name = "labelNoComPorts";
            this.labelNoComPorts.Size = new System.Drawing.Size(264, 18);
            this.labelNoComPorts.TabIndex = 26;
            this.labelNoComPorts.Text = "Warning! No Com Ports Avaliable ";
            this.labelNoComPorts.Visible = false;
            // 
            // labelCantOpenComPort
            // 
            this.labelCantOpenComPort.AutoSize = true;
            this.labelCantOpenComPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCantOpenComPort.ForeColor = System.Drawing.Color.DarkRed;
            this.labelCantOpenComPort.Location = new System.Drawing.Point(335, 78);
            this.labelCantOpenComPort.Name = "labelCantOpenComPort";
            this.labelCantOpenComPort.Size = new System.Drawing.Size(274, 18);
            this.labelCantOpenComPort.TabIndex = 27;
            this.labelCantOpenComPort.Text = "Warning! Unable to Open Com Port";
            this.labelCantOpenComPort.Visible = false;
            // 
            // FormSearchForStands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(661, 414);
            this.Controls.Add(this.labelCantOpenComPort);
            this.Controls.Add(this.labelNoComPorts);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxComPort);
            this.Controls.Add(this.buttonCloseSearchForStandForm);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "FormSearchForStands";
            this.Text = "Search For Stands";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelSearchStand1;
        private System.Windows.Forms.Label labelSearchStand2;
        private System.Windows.Forms.Label labelSearchStand3;
        private System.Windows.Forms.Label labelSearchStand4;
        private System.Windows.Forms.Button buttonCloseSearchForStandForm;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSearchForStands;
        private System.Windows.Forms.Label labelStandsFound;
        private System.Windows.Forms.ComboBox comboBoxComPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Label labelSearchStand5;
        private System.Windows.Forms.Label labelSearchStand6;
        private System.Windows.Forms.Label labelSearchStand7;
        private System.Windows.Forms.Label labelSearchStand8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelNoComPorts;
        private System.Windows.Forms.Label labelCantOpenComPort;
    }
}
