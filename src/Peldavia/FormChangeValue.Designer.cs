namespace Fenrodex.Peldavia
{
    partial class FormChangeValue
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
            this.labelName = new System.Windows.Forms.Label();
            this.labelValue = new System.Windows.Forms.Label();
            this.numericValue = new System.Windows.Forms.NumericUpDown();
            this.numericLow = new System.Windows.Forms.NumericUpDown();
            this.numericHigh = new System.Windows.Forms.NumericUpDown();
            this.checkedListBits = new System.Windows.Forms.CheckedListBox();
            this.comboEnum = new System.Windows.Forms.ComboBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHigh)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 9);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name";
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(12, 29);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(34, 13);
            this.labelValue.TabIndex = 1;
            this.labelValue.Text = "Value";
            // 
            // numericValue
            // 
            this.numericValue.Location = new System.Drawing.Point(15, 52);
            this.numericValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericValue.Name = "numericValue";
            this.numericValue.Size = new System.Drawing.Size(120, 20);
            this.numericValue.TabIndex = 2;
            // 
            // numericLow
            // 
            this.numericLow.Location = new System.Drawing.Point(15, 52);
            this.numericLow.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericLow.Name = "numericLow";
            this.numericLow.Size = new System.Drawing.Size(70, 20);
            this.numericLow.TabIndex = 3;
            // 
            // numericHigh
            // 
            this.numericHigh.Location = new System.Drawing.Point(95, 52);
            this.numericHigh.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericHigh.Name = "numericHigh";
            this.numericHigh.Size = new System.Drawing.Size(70, 20);
            this.numericHigh.TabIndex = 4;
            // 
            // checkedListBits
            // 
            this.checkedListBits.CheckOnClick = true;
            this.checkedListBits.Location = new System.Drawing.Point(15, 52);
            this.checkedListBits.Name = "checkedListBits";
            this.checkedListBits.Size = new System.Drawing.Size(230, 124);
            this.checkedListBits.TabIndex = 5;
            // 
            // comboEnum
            // 
            this.comboEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEnum.Location = new System.Drawing.Point(15, 52);
            this.comboEnum.Name = "comboEnum";
            this.comboEnum.Size = new System.Drawing.Size(230, 21);
            this.comboEnum.TabIndex = 6;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(15, 186);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 25);
            this.buttonApply.TabIndex = 7;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(96, 186);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(177, 186);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormChangeValue
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(264, 223);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.comboEnum);
            this.Controls.Add(this.checkedListBits);
            this.Controls.Add(this.numericHigh);
            this.Controls.Add(this.numericLow);
            this.Controls.Add(this.numericValue);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangeValue";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Value";
            ((System.ComponentModel.ISupportInitialize)(this.numericValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHigh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.NumericUpDown numericValue;
        private System.Windows.Forms.NumericUpDown numericLow;
        private System.Windows.Forms.NumericUpDown numericHigh;
        private System.Windows.Forms.CheckedListBox checkedListBits;
        private System.Windows.Forms.ComboBox comboEnum;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
