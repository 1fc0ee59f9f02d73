#pragma warning disable 1591

namespace Fenrodex.Peldavia
{
    partial class ACModbus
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
            if (logfile != null)
                logfile.Close();
            if (logfileImport != null)
                logfileImport.Close();

            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.parameterGrid = new System.Windows.Forms.DataGridView();
            this.paraAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paraDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paraVtype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paraValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paraValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.listBoxCoils = new System.Windows.Forms.ListBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.importLogTimer = new System.Windows.Forms.Timer(this.components);
            this.aircurtainPage1 = new Fenrodex.Peldavia.AircurtainPage();
            this.tabControl1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parameterGrid)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage0);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(262, 630);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.checkBox1);
            this.tabPage0.Controls.Add(this.aircurtainPage1);
            this.tabPage0.Location = new System.Drawing.Point(4, 22);
            this.tabPage0.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Size = new System.Drawing.Size(254, 604);
            this.tabPage0.TabIndex = 2;
            this.tabPage0.Text = "Essential";
            this.tabPage0.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(3, 3);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage1.Size = new System.Drawing.Size(254, 604);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Input Reg.";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Address,
            this.Description,
            this.vType,
            this.Value,
            this.exValue});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(2, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridView1.Size = new System.Drawing.Size(250, 600);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // Address
            // 
            this.Address.HeaderText = "Address";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            this.Address.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Address.Width = 60;
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // vType
            // 
            this.vType.HeaderText = "Vtype";
            this.vType.Name = "vType";
            this.vType.ReadOnly = true;
            this.vType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.vType.Visible = false;
            this.vType.Width = 20;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Value.Width = 60;
            // 
            // exValue
            // 
            this.exValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.exValue.HeaderText = "Value";
            this.exValue.Name = "exValue";
            this.exValue.ReadOnly = true;
            this.exValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.parameterGrid);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage2.Size = new System.Drawing.Size(254, 604);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Holding Reg.";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(6, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(243, 27);
            this.button1.TabIndex = 7;
            this.button1.Text = "Refresh";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.reqHolding);
            // 
            // parameterGrid
            // 
            this.parameterGrid.AllowUserToAddRows = false;
            this.parameterGrid.AllowUserToDeleteRows = false;
            this.parameterGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.parameterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.parameterGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.paraAddress,
            this.paraDescription,
            this.paraVtype,
            this.paraValue,
            this.paraValue2});
            this.parameterGrid.Location = new System.Drawing.Point(2, 37);
            this.parameterGrid.Name = "parameterGrid";
            this.parameterGrid.ReadOnly = true;
            this.parameterGrid.RowHeadersVisible = false;
            this.parameterGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.parameterGrid.Size = new System.Drawing.Size(252, 515);
            this.parameterGrid.TabIndex = 6;
            this.parameterGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.parameterGrid_CellContentDoubleClick);
            this.parameterGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.parameterGrid_CellFormatting);
            // 
            // paraAddress
            // 
            this.paraAddress.HeaderText = "Address";
            this.paraAddress.Name = "paraAddress";
            this.paraAddress.ReadOnly = true;
            this.paraAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.paraAddress.Width = 60;
            // 
            // paraDescription
            // 
            this.paraDescription.HeaderText = "Description";
            this.paraDescription.Name = "paraDescription";
            this.paraDescription.ReadOnly = true;
            this.paraDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // paraVtype
            // 
            this.paraVtype.HeaderText = "Vtype";
            this.paraVtype.Name = "paraVtype";
            this.paraVtype.ReadOnly = true;
            this.paraVtype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.paraVtype.Visible = false;
            this.paraVtype.Width = 20;
            // 
            // paraValue
            // 
            this.paraValue.HeaderText = "Value";
            this.paraValue.Name = "paraValue";
            this.paraValue.ReadOnly = true;
            this.paraValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.paraValue.Width = 60;
            // 
            // paraValue2
            // 
            this.paraValue2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.paraValue2.HeaderText = "Value";
            this.paraValue2.Name = "paraValue2";
            this.paraValue2.ReadOnly = true;
            this.paraValue2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.listBoxCoils);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage3.Size = new System.Drawing.Size(254, 604);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Coils";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // listBoxCoils
            // 
            this.listBoxCoils.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxCoils.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxCoils.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxCoils.ItemHeight = 18;
            this.listBoxCoils.Location = new System.Drawing.Point(3, 3);
            this.listBoxCoils.Name = "listBoxCoils";
            this.listBoxCoils.Size = new System.Drawing.Size(248, 598);
            this.listBoxCoils.TabIndex = 0;
            this.listBoxCoils.Click += new System.EventHandler(this.listBoxCoils_Click);
            this.listBoxCoils.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxCoils_DrawItem);
            this.listBoxCoils.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBoxCoils_MouseClick);
            this.listBoxCoils.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxCoils_MouseClick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "hex";
            this.saveFileDialog1.Filter = "Hex files|*.hex|all files|*.*";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "Save parameters";
            // 
            // importLogTimer
            // 
            this.importLogTimer.Interval = 30;
            this.importLogTimer.Tick += new System.EventHandler(this.importLogTimer_Tick);
            // 
            // aircurtainPage1
            // 
            this.aircurtainPage1.BackColor = System.Drawing.Color.Navy;
            this.aircurtainPage1.Dock = System.Windows.Forms.DockStyle.Top;
            this.aircurtainPage1.Location = new System.Drawing.Point(0, 0);
            this.aircurtainPage1.Margin = new System.Windows.Forms.Padding(4);
            this.aircurtainPage1.Name = "aircurtainPage1";
            this.aircurtainPage1.Size = new System.Drawing.Size(254, 604);
            this.aircurtainPage1.TabIndex = 0;
            // 
            // ACModbus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "ACModbus";
            this.Size = new System.Drawing.Size(262, 630);
            this.Load += new System.EventHandler(this.ACModbus_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.tabPage0.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.parameterGrid)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dataGridView1;
        internal AircurtainPage aircurtainPage1;
        private System.Windows.Forms.TabPage tabPage0;
        private System.Windows.Forms.DataGridView parameterGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn vType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn exValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn paraAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn paraDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn paraVtype;
        private System.Windows.Forms.DataGridViewTextBoxColumn paraValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn paraValue2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListBox listBoxCoils;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer importLogTimer;
    }
}
#pragma warning restore 1591
