namespace Fenrodex.Peldavia.CurtainCall
{
    partial class CCForm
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
            this.timePanel1 = new Fenrodex.TimePanel1();
            this.labelNext = new System.Windows.Forms.Label();
            this.timerTick = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timePanel1
            // 
            this.timePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timePanel1.Location = new System.Drawing.Point(0, 0);
            this.timePanel1.Name = "timePanel1";
            this.timePanel1.Size = new System.Drawing.Size(773, 480);
            this.timePanel1.TabIndex = 0;
            // 
            // labelNext
            // 
            this.labelNext.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNext.Location = new System.Drawing.Point(0, 480);
            this.labelNext.Name = "labelNext";
            this.labelNext.Size = new System.Drawing.Size(773, 30);
            this.labelNext.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.labelNext.TabIndex = 1;
            this.labelNext.Text = "-";
            // 
            // timerTick
            // 
            this.timerTick.Enabled = true;
            this.timerTick.Interval = 1000;
            this.timerTick.Tick += new System.EventHandler(this.timerTick_Tick);
            // 
            // CCForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 510);
            this.Controls.Add(this.timePanel1);
            this.Controls.Add(this.labelNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "CCForm";
            this.Text = "7-Day Timer";
            this.Deactivate += new System.EventHandler(this.CCForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CCForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.CCForm_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private Fenrodex.TimePanel1 timePanel1;
        private System.Windows.Forms.Label labelNext;
        private System.Windows.Forms.Timer timerTick;
    }
}
