namespace TeleStepper
{
    partial class FormDataBase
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
            this.dataGridViewPresets = new System.Windows.Forms.DataGridView();
            this.IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stand1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stand2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stand3Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stand4Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stand5Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stand6Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stand7Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stand8Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonCloseDataBase = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPresets)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewPresets
            // 
            this.dataGridViewPresets.AllowUserToAddRows = false;
            this.dataGridViewPresets.AutoGenerateColumns = false;
            this.dataGridViewPresets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPresets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDColumn,
            this.NameColumn,
            this.Stand1Column,
            this.Stand2Column,
            this.Stand3Column,
            this.Stand4Column,
            this.Stand5Column,
            this.Stand6Column,
            this.Stand7Column,
            this.Stand8Column});
            this.dataGridViewPresets.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewPresets.Name = "dataGridViewPresets";
            this.dataGridViewPresets.Size = new System.Drawing.Size(760, 300);
            this.dataGridViewPresets.TabIndex = 0;
            // 
            // IDColumn
            // 
            this.IDColumn.DataPropertyName = "ID";
            this.IDColumn.HeaderText = "ID";
            this.IDColumn.Name = "IDColumn";
            this.IDColumn.ReadOnly = true;
            this.IDColumn.Width = 40;
            // 
            // NameColumn
            // 
            this.NameColumn.DataPropertyName = "Name";
            this.NameColumn.HeaderText = "Name";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.Width = 160;
            // 
            // Stand1Column
            // 
            this.Stand1Column.DataPropertyName = "Stand1";
            this.Stand1Column.HeaderText = "Stand 1";
            this.Stand1Column.Name = "Stand1Column";
            this.Stand1Column.Width = 60;
            // 
            // Stand2Column
            // 
            this.Stand2Column.DataPropertyName = "Stand2";
            this.Stand2Column.HeaderText = "Stand 2";
            this.Stand2Column.Name = "Stand2Column";
            this.Stand2Column.Width = 60;
            // 
            // Stand3Column
            // 
            this.Stand3Column.DataPropertyName = "Stand3";
            this.Stand3Column.HeaderText = "Stand 3";
            this.Stand3Column.Name = "Stand3Column";
            this.Stand3Column.Width = 60;
            // 
            // Stand4Column
            // 
            this.Stand4Column.DataPropertyName = "Stand4";
            this.Stand4Column.HeaderText = "Stand 4";
            this.Stand4Column.Name = "Stand4Column";
            this.Stand4Column.Width = 60;
            // 
            // Stand5Column
            // 
            this.Stand5Column.DataPropertyName = "Stand5";
            this.Stand5Column.HeaderText = "Stand 5";
            this.Stand5Column.Name = "Stand5Column";
            this.Stand5Column.Width = 60;
            // 
            // Stand6Column
            // 
            this.Stand6Column.DataPropertyName = "Stand6";
            this.Stand6Column.HeaderText = "Stand 6";
            this.Stand6Column.Name = "Stand6Column";
            this.Stand6Column.Width = 60;
            // 
            // Stand7Column
            // 
            this.Stand7Column.DataPropertyName = "Stand7";
            this.Stand7Column.HeaderText = "Stand 7";
            this.Stand7Column.Name = "Stand7Column";
            this.Stand7Column.Width = 60;
            // 
            // Stand8Column
            // 
            this.Stand8Column.DataPropertyName = "Stand8";
            this.Stand8Column.HeaderText = "Stand 8";
            this.Stand8Column.Name = "Stand8Column";
            this.Stand8Column.Width = 60;
            // 
            // buttonCloseDataBase
            // 
            this.buttonCloseDataBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCloseDataBase.Location = new System.Drawing.Point(553, 325);
            this.buttonCloseDataBase.Name = "buttonCloseDataBase";
            this.buttonCloseDataBase.Size = new System.Drawing.Size(219, 32);
            this.buttonCloseDataBase.TabIndex = 1;
            this.buttonCloseDataBase.Text = "Close Window";
            this.buttonCloseDataBase.UseVisualStyleBackColor = true;
            this.buttonCloseDataBase.Click += new System.EventHandler(this.buttonCloseDataBase_Click);
            // 
            // FormDataBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 369);
            this.Controls.Add(this.buttonCloseDataBase);
            this.Controls.Add(this.dataGridViewPresets);
            this.MaximizeBox = false;
            this.Name = "FormDataBase";
            this.Text = "Data Base";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPresets)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridViewPresets;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stand1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stand2Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stand3Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stand4Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stand5Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stand6Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stand7Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stand8Column;
        private System.Windows.Forms.Button buttonCloseDataBase;
    }
}
