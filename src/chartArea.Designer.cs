namespace Fenrodex
{
  partial class chartArea
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      whiteBrush.Dispose();
      textBrush.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // chartArea
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.DoubleBuffered = true;
      this.Margin = new System.Windows.Forms.Padding(2);
      this.Name = "chartArea";
      this.Size = new System.Drawing.Size(867, 403);
      this.Load += new System.EventHandler(this.ChartArea_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.ChartArea_Paint);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartArea_MouseMove);
      this.ResumeLayout(false);
    }
  }
}
