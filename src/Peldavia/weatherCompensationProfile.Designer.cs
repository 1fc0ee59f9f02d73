namespace Fenrodex.Peldavia
{
    partial class weatherCompensationProfile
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
            this.SuspendLayout();
            // 
            // weatherCompensationProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.Name = "weatherCompensationProfile";
            this.Size = new System.Drawing.Size(507, 675);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.weatherCompensationProfile_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.weatherCompensationProfile_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.weatherCompensationProfile_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.weatherCompensationProfile_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
