namespace Fenrodex.Peldavia
{
    partial class AircurtainPage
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.captionStatus = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.captionAT = new System.Windows.Forms.Label();
            this.labelAT = new System.Windows.Forms.Label();
            this.captionDT = new System.Windows.Forms.Label();
            this.labelDT = new System.Windows.Forms.Label();
            this.captionLAT = new System.Windows.Forms.Label();
            this.labelLAT = new System.Windows.Forms.Label();
            this.captionPwr = new System.Windows.Forms.Label();
            this.labelPwr = new System.Windows.Forms.Label();
            this.captionLATTarget = new System.Windows.Forms.Label();
            this.labelLATTarget = new System.Windows.Forms.Label();
            this.captionIn0 = new System.Windows.Forms.Label();
            this.labelIn0 = new System.Windows.Forms.Label();
            this.captionIn1 = new System.Windows.Forms.Label();
            this.labelIn1 = new System.Windows.Forms.Label();
            this.captionNTC1 = new System.Windows.Forms.Label();
            this.labelNTC1 = new System.Windows.Forms.Label();
            this.captionNTC2 = new System.Windows.Forms.Label();
            this.labelNTC2 = new System.Windows.Forms.Label();
            this.captionDipSwitches = new System.Windows.Forms.Label();
            this.labelDipSwitches = new System.Windows.Forms.Label();
            this.captionFaults = new System.Windows.Forms.Label();
            this.labelFaults = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.captionStatus, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelStatus, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.captionAT, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelAT, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.captionDT, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDT, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.captionLAT, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelLAT, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.captionPwr, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelPwr, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.captionLATTarget, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelLATTarget, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.captionIn0, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelIn0, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.captionIn1, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelIn1, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.captionNTC1, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelNTC1, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.captionNTC2, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelNTC2, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.captionDipSwitches, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelDipSwitches, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.captionFaults, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.labelFaults, 1, 11);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(254, 582);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // captionStatus
            // 
            this.captionStatus.AutoSize = true;
            this.captionStatus.Name = "captionStatus";
            this.captionStatus.TabIndex = 1;
            this.captionStatus.Text = "Status";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.TabIndex = 2;
            this.labelStatus.Text = "-";
            // 
            // captionAT
            // 
            this.captionAT.AutoSize = true;
            this.captionAT.Name = "captionAT";
            this.captionAT.TabIndex = 3;
            this.captionAT.Text = "AT";
            // 
            // labelAT
            // 
            this.labelAT.AutoSize = true;
            this.labelAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAT.Name = "labelAT";
            this.labelAT.TabIndex = 4;
            this.labelAT.Text = "-";
            // 
            // captionDT
            // 
            this.captionDT.AutoSize = true;
            this.captionDT.Name = "captionDT";
            this.captionDT.TabIndex = 5;
            this.captionDT.Text = "DT";
            // 
            // labelDT
            // 
            this.labelDT.AutoSize = true;
            this.labelDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDT.Name = "labelDT";
            this.labelDT.TabIndex = 6;
            this.labelDT.Text = "-";
            // 
            // captionLAT
            // 
            this.captionLAT.AutoSize = true;
            this.captionLAT.Name = "captionLAT";
            this.captionLAT.TabIndex = 7;
            this.captionLAT.Text = "LAT";
            // 
            // labelLAT
            // 
            this.labelLAT.AutoSize = true;
            this.labelLAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLAT.Name = "labelLAT";
            this.labelLAT.TabIndex = 8;
            this.labelLAT.Text = "-";
            // 
            // captionPwr
            // 
            this.captionPwr.AutoSize = true;
            this.captionPwr.Name = "captionPwr";
            this.captionPwr.TabIndex = 9;
            this.captionPwr.Text = "Power";
            // 
            // labelPwr
            // 
            this.labelPwr.AutoSize = true;
            this.labelPwr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPwr.Name = "labelPwr";
            this.labelPwr.TabIndex = 10;
            this.labelPwr.Text = "-";
            // 
            // captionLATTarget
            // 
            this.captionLATTarget.AutoSize = true;
            this.captionLATTarget.Name = "captionLATTarget";
            this.captionLATTarget.TabIndex = 11;
            this.captionLATTarget.Text = "LAT target";
            // 
            // labelLATTarget
            // 
            this.labelLATTarget.AutoSize = true;
            this.labelLATTarget.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLATTarget.Name = "labelLATTarget";
            this.labelLATTarget.TabIndex = 12;
            this.labelLATTarget.Text = "-";
            // 
            // captionIn0
            // 
            this.captionIn0.AutoSize = true;
            this.captionIn0.Name = "captionIn0";
            this.captionIn0.TabIndex = 13;
            this.captionIn0.Text = "IN0";
            // 
            // labelIn0
            // 
            this.labelIn0.AutoSize = true;
            this.labelIn0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn0.Name = "labelIn0";
            this.labelIn0.TabIndex = 14;
            this.labelIn0.Text = "-";
            // 
            // captionIn1
            // 
            this.captionIn1.AutoSize = true;
            this.captionIn1.Name = "captionIn1";
            this.captionIn1.TabIndex = 15;
            this.captionIn1.Text = "IN1";
            // 
            // labelIn1
            // 
            this.labelIn1.AutoSize = true;
            this.labelIn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn1.Name = "labelIn1";
            this.labelIn1.TabIndex = 16;
            this.labelIn1.Text = "-";
            // 
            // captionNTC1
            // 
            this.captionNTC1.AutoSize = true;
            this.captionNTC1.Name = "captionNTC1";
            this.captionNTC1.TabIndex = 17;
            this.captionNTC1.Text = "NTC1";
            // 
            // labelNTC1
            // 
            this.labelNTC1.AutoSize = true;
            this.labelNTC1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNTC1.Name = "labelNTC1";
            this.labelNTC1.TabIndex = 18;
            this.labelNTC1.Text = "-";
            // 
            // captionNTC2
            // 
            this.captionNTC2.AutoSize = true;
            this.captionNTC2.Name = "captionNTC2";
            this.captionNTC2.TabIndex = 19;
            this.captionNTC2.Text = "NTC2";
            // 
            // labelNTC2
            // 
            this.labelNTC2.AutoSize = true;
            this.labelNTC2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNTC2.Name = "labelNTC2";
            this.labelNTC2.TabIndex = 20;
            this.labelNTC2.Text = "-";
            // 
            // captionDipSwitches
            // 
            this.captionDipSwitches.AutoSize = true;
            this.captionDipSwitches.Name = "captionDipSwitches";
            this.captionDipSwitches.TabIndex = 21;
            this.captionDipSwitches.Text = "DIP switches";
            // 
            // labelDipSwitches
            // 
            this.labelDipSwitches.AutoSize = true;
            this.labelDipSwitches.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDipSwitches.Name = "labelDipSwitches";
            this.labelDipSwitches.TabIndex = 22;
            this.labelDipSwitches.Text = "-";
            // 
            // captionFaults
            // 
            this.captionFaults.AutoSize = true;
            this.captionFaults.Name = "captionFaults";
            this.captionFaults.TabIndex = 23;
            this.captionFaults.Text = "Faults";
            // 
            // labelFaults
            // 
            this.labelFaults.AutoSize = true;
            this.labelFaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFaults.Name = "labelFaults";
            this.labelFaults.TabIndex = 24;
            this.labelFaults.Text = "-";
            // 
            // AircurtainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Navy;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "AircurtainPage";
            this.Padding = new System.Windows.Forms.Padding(0, 22, 0, 0);
            this.Size = new System.Drawing.Size(254, 604);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label captionStatus;
        internal System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label captionAT;
        internal System.Windows.Forms.Label labelAT;
        private System.Windows.Forms.Label captionDT;
        internal System.Windows.Forms.Label labelDT;
        private System.Windows.Forms.Label captionLAT;
        internal System.Windows.Forms.Label labelLAT;
        private System.Windows.Forms.Label captionPwr;
        internal System.Windows.Forms.Label labelPwr;
        private System.Windows.Forms.Label captionLATTarget;
        internal System.Windows.Forms.Label labelLATTarget;
        private System.Windows.Forms.Label captionIn0;
        internal System.Windows.Forms.Label labelIn0;
        private System.Windows.Forms.Label captionIn1;
        internal System.Windows.Forms.Label labelIn1;
        private System.Windows.Forms.Label captionNTC1;
        internal System.Windows.Forms.Label labelNTC1;
        private System.Windows.Forms.Label captionNTC2;
        internal System.Windows.Forms.Label labelNTC2;
        private System.Windows.Forms.Label captionDipSwitches;
        internal System.Windows.Forms.Label labelDipSwitches;
        private System.Windows.Forms.Label captionFaults;
        internal System.Windows.Forms.Label labelFaults;
    }
}
