/*
 * Draws a time-based strip chart: a grid, value labels for the A scale on the left and,
 * optionally, the B scale on the right, and each channel registered in lines. Paint redraws
 * everything from each channel's full geometry. refresh draws only the channels' pending pieces
 * straight onto the screen between paints. Both use the same transform: X in seconds, shifted by
 * secondsAtX0 and scaled to the width, and Y in 0 to 1000 units with 0 at the bottom.
 * setSecondsOnGraph, setChartStart and adjustYscale change the view and invalidate the control so
 * it repaints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fenrodex
{
  public partial class chartArea : UserControl
  {
    public chartArea()
    {
      InitializeComponent();
    }
    private int lineCount = 20;
    [System.ComponentModel.Category("GridLines")]
    public int LineCount { get { return lineCount; } set { if (value > 0)lineCount = value; } }
    /// <summary>
    /// Visible time span in seconds, two hours by default.
    /// </summary>
    public float secondsOnGraph = 2 * 3600;
    public float secondsAtX0 = 0;
    private float yMin = 0, yMax = 100;
    public float YMin { get { return yMin; } set { yMin = value; } }
    public float YMax { get { return yMax; } set { yMax = value; } }
    private float yMinB = 0, yMaxB = 100;
    public float YMinB { get { return yMinB; } set { yMinB = value; } }
    public float YMaxB { get { return yMaxB; } set { yMaxB = value; } }
    private bool hasBScale = false;
    public bool HasBScale { get { return hasBScale; } set { hasBScale = value; }  }
    /// <summary>
    /// Top and height as fractions of the parent, recorded on Load; a heightProp of -1 keeps
    /// parentWasResized from acting until then.
    /// </summary>
    public float topProp = 0;
    public float heightProp = -1;
    public List<channel> lines = new List<channel>();

    Brush whiteBrush = new SolidBrush(Color.White);
    Brush textBrush = new SolidBrush(Color.Black);

    private void ChartArea_Paint(object sender, PaintEventArgs e)
    {
      e.Graphics.Clear(Color.White);
      drawGraphLines(e.Graphics, 0, false, false);
      // The scale is applied before the translation: with Width 800, 7200 s shown and secondsAtX0
      // 3600, a second is 1/9 px and the shift of -400 px puts second 3600 at x 0. Y of 0 lands on
      // the bottom edge and 1000 on the top.
      e.Graphics.TranslateTransform(-secondsAtX0 * this.Width / secondsOnGraph, this.Height);
      e.Graphics.ScaleTransform(this.Width / secondsOnGraph, -this.Height / 1000f); // scale to 0-1000 while we get extents from each plot
      foreach (channel ch in lines)
      {
        float yShift = -ch.yMin * 1000 / (ch.yMax - ch.yMin);
        e.Graphics.TranslateTransform(0, yShift);
        if (ch.isBargraph) { if (ch.bars.Count > 0) e.Graphics.FillRectangles(ch.graphBrush, ch.bars.ToArray()); }
          e.Graphics.DrawPath(ch.graphPen, ch.plotPoints);
        e.Graphics.TranslateTransform(0, -yShift);
      }
      // Resetting to pixels before drawing the labels puts them on top of the traces; the grid
      // pass drew them under the traces as well.
      e.Graphics.ResetTransform();
      drawGraphLabels(e.Graphics);
    }

    private void drawGraphLines(Graphics canvas, int X, bool redline, bool isReport)
    {
      Font tifont;
      if (isReport) tifont = new Font("Tahoma", 10, FontStyle.Italic);
      else tifont = new Font("Tahoma", 9, FontStyle.Italic);
      Pen grey = new Pen(Color.LightGray);// brushes for grid, text outline, text and bg fill
      Pen black = new System.Drawing.Pen(Color.Black);
      Brush white = new SolidBrush(Color.White);
      Brush bkBrush = new SolidBrush(Color.Black);
      if (redline)
      {
        grey = new Pen(Color.LightPink);
        black = new System.Drawing.Pen(Color.Green);
      }

      float period, spacing, i; int p, s;
      int w = this.Width - 10; int h = this.Height;// width
      // Picks the major period p and minor spacing s from the visible span; for 7200 s these are
      // 3600 and 900.
      if (secondsOnGraph < 60) { p = 15; s = 5; }
      else if (secondsOnGraph < 10 * 60) { p = 5 * 60; s = 1 * 60; }
      else if (secondsOnGraph <= 3600) { p = 15 * 60; s = 5 * 60; }
      else if (secondsOnGraph < 6 * 3600) { p = 60 * 60; s = 15 * 60; }
      else if (secondsOnGraph < 24 * 3600) { p = 4 * 60 * 60; s = 60 * 60; }
      else { p = 12 * 60 * 60; s = 3 * 60 * 60; }
      // Converts both to pixels over w = Width - 10: with Width 810 and 7200 s, period is 400 px
      // and spacing is 100 px.
      period = p * w / secondsOnGraph; // compute horizontal positions of the verticals
      spacing = s * w / secondsOnGraph;

      // Puts the first line on a whole multiple of the interval: with secondsAtX0 at 1000 and s at
      // 900, the fraction left is 0.889 and the first minor line falls at 88.9 px, which is second
      // 1800.
      float gridtime = (secondsAtX0 / s);
      float toFirstLine;
      toFirstLine = (float)System.Math.Ceiling(gridtime) - gridtime;
      i = toFirstLine * spacing;
      for (; i < w; i += spacing)
        canvas.DrawLine(grey, i, 0, i, h); // draw the lighter vertical grid

      gridtime = (secondsAtX0 / p);
      toFirstLine = (float)System.Math.Ceiling(gridtime) - gridtime;
      i = toFirstLine * period;
      for (; i < w; i += period)
        canvas.DrawLine(black, i, 0, i, h); // draw the darker vertical grid

      float hspacing = (float)h / lineCount;
      int lineY;
      // Draws lineCount + 1 horizontal lines from the bottom up, with every tenth one black.
      for (lineY = 0; lineY <= lineCount; lineY++)
      {
        if (lineY % 10 == 0) canvas.DrawLine(black, 0, (int)(h - 1 - lineY * hspacing), w, (int)(h - 1 - lineY * hspacing));
        else canvas.DrawLine(grey, 0, (int)(h - 1 - lineY * hspacing), w, (int)(h - 1 - lineY * hspacing));
      }
      // The range -256 to 256 gets only the labels -, 0 and +, plus three coloured legend words.
      if ((yMax == 256) && (yMin == -256))
      {
        int textWidth = System.Convert.ToInt32(canvas.MeasureString("+", tifont).Width);
        int textHeight = System.Convert.ToInt32(canvas.MeasureString("+", tifont).Height);

        lineY = h - 8;
        canvas.FillRectangle(white, 1, lineY - 7, textWidth + 5, textHeight + 2);
        canvas.DrawString("-", tifont, bkBrush, 2, lineY - 6);

        lineY = (int)(h - (lineCount * hspacing / 2));
        canvas.FillRectangle(white, 1, lineY - 7, textWidth + 5, textHeight + 2);
        canvas.DrawString("0", tifont, bkBrush, 2, lineY - 6);

        lineY = (int)(h - (lineCount * hspacing));
        lineY += 8;
        canvas.FillRectangle(white, 1, lineY - 7, textWidth + 5, textHeight + 2);
        canvas.DrawString("+", tifont, bkBrush, 2, lineY - 6);

        canvas.DrawString("Proportional", tifont,
          Brushes.Red, 20, lineY - 6);
        canvas.DrawString("Integral", tifont,
          Brushes.Black, 20, lineY - 6 + textHeight);
        canvas.DrawString("Differential", tifont,
          Brushes.Blue, 20, lineY - 6 + textHeight * 2);
      }
      else
        for (int line = 0; line <= lineCount; line++)
        {
          lineY = (int)(h - (line * hspacing));
          // Label value for the line: with 0 to 100 and 20 lines, the labels run 0, 5, 10 up to
          // 100.
          string t = ((double)line * (yMax - yMin) / lineCount + yMin).ToString();
          int textWidth = System.Convert.ToInt32(canvas.MeasureString(t, tifont).Width);
          int textHeight = System.Convert.ToInt32(canvas.MeasureString(t, tifont).Height);
          // The bottom and top labels are moved 8 px inward so they stay inside the control.
          if (line == 0) lineY -= 8;
          if (line == lineCount) lineY += 8;
          canvas.FillRectangle(white, 1, lineY - 7, textWidth + 5, textHeight + 2);
          canvas.DrawString(t, tifont, bkBrush, 2, lineY - 6);
        }
      if (HasBScale)
      {
        for (int line = 0; line <= lineCount; line++)
        {
          lineY = (int)(h - (line * hspacing));
          string t = ((double)line * (yMaxB - yMinB) / lineCount + yMinB).ToString();
          int textWidth = System.Convert.ToInt32(canvas.MeasureString(t, tifont).Width);
          int textHeight = System.Convert.ToInt32(canvas.MeasureString(t, tifont).Height);
          if (line == 0) lineY -= 8;
          if (line == lineCount) lineY += 8;
          // B-scale labels are right-aligned against the control's right edge.
          canvas.FillRectangle(white, Width - textWidth - 5, lineY - 7, textWidth + 5, textHeight + 2);
          canvas.DrawString(t, tifont, bkBrush, Width - textWidth - 5, lineY - 6);
        }
      }
      tifont.Dispose(); grey.Dispose(); black.Dispose(); white.Dispose(); bkBrush.Dispose();
    }

    private void drawGraphLabels(Graphics canvas)
    {
      Font tifont = new Font("Tahoma", 9, FontStyle.Italic);
      int lineY;
      float hspacing = (float)this.Height / lineCount;

      if ((yMax == 256) && (yMin == -256))
      {
        int textWidth = System.Convert.ToInt32(canvas.MeasureString("+", tifont).Width);
        int textHeight = System.Convert.ToInt32(canvas.MeasureString("+", tifont).Height);

        lineY = Height - 8;
        canvas.FillRectangle(whiteBrush, 1, lineY - 7, textWidth + 5, textHeight + 2);
        canvas.DrawString("-", tifont, textBrush, 2, lineY - 6);

        lineY = (int)(Height - (lineCount * hspacing / 2));
        canvas.FillRectangle(whiteBrush, 1, lineY - 7, textWidth + 5, textHeight + 2);
        canvas.DrawString("0", tifont, textBrush, 2, lineY - 6);

        lineY = (int)(Height - (lineCount * hspacing));
        lineY += 8;
        canvas.FillRectangle(whiteBrush, 1, lineY - 7, textWidth + 5, textHeight + 2);
        canvas.DrawString("+", tifont, textBrush, 2, lineY - 6);
        Brush bkBrush = Brushes.Black;
        canvas.DrawString("Proportional", tifont,
          bkBrush, 20, lineY - 6);
        canvas.DrawString("Integral", tifont,
          Brushes.Red, 20, lineY - 6 + textHeight);
        canvas.DrawString("Differential", tifont,
          Brushes.Blue, 20, lineY - 6 + textHeight * 2);
      }
      else
        for (int line = 0; line <= lineCount; line++)
        {
          lineY = (int)(Height - (line * hspacing));
          string t = ((double)line * (yMax - yMin) / lineCount + yMin).ToString();
          int textWidth = System.Convert.ToInt32(canvas.MeasureString(t, tifont).Width);
          int textHeight = System.Convert.ToInt32(canvas.MeasureString(t, tifont).Height);
          if (line == 0) lineY -= 8;
          if (line == lineCount) lineY += 8;
          canvas.FillRectangle(whiteBrush, 1, lineY - 7, textWidth + 5, textHeight + 2);
          canvas.DrawString(t, tifont, textBrush, 2, lineY - 6);
        }
      if (HasBScale)
      {
        for (int line = 0; line <= lineCount; line++)
        {
          lineY = (int)(Height - (line * hspacing));
          string t = ((double)line * (yMaxB - yMinB) / lineCount + yMinB).ToString();
          int textWidth = System.Convert.ToInt32(canvas.MeasureString(t, tifont).Width);
          int textHeight = System.Convert.ToInt32(canvas.MeasureString(t, tifont).Height);
          if (line == 0) lineY -= 8;
          if (line == lineCount) lineY += 8;
          canvas.FillRectangle(whiteBrush, Width - textWidth - 5, lineY - 7, textWidth + 5, textHeight + 2);
          canvas.DrawString(t, tifont, textBrush, Width - textWidth - 5, lineY - 6);
        }
      }
      tifont.Dispose();
    }

    internal void parentWasResized()
    {
      if (heightProp > 0)
      {
        // Restores the recorded proportions inside the resized parent, with a 2 px inset on the
        // left and right.
        this.SetBounds(2, (int)(topProp * Parent.Height), Parent.Width - 4, (int)(heightProp * Parent.Height));
        this.Invalidate();
      }
    }

    private void ChartArea_Load(object sender, EventArgs e)
    {
      try
      {
        // If there is no parent, the exception is logged and heightProp stays -1.
        topProp = (float)this.Top / Parent.Height;
        heightProp = (float)this.Height / Parent.Height;
      }
      catch(Exception x)
      {
        System.Diagnostics.Debug.WriteLine("chartArea_Load():"+x.Message);
      }
    }

    internal void refresh()
    {
      Graphics g = this.CreateGraphics();
      g.TranslateTransform(-secondsAtX0 * this.Width / secondsOnGraph, this.Height);
      // With zero width the scale would be zero, so pending pieces are left in place until a later
      // call.
      if (this.Width > 0)
      {
        g.ScaleTransform(this.Width / secondsOnGraph, -this.Height / 1000f); // scale to 0-1000 while we get extents from each plot
        foreach (channel ch in lines)
          if (ch.needsRedraw) ch.drawNewBits(g);
      }
      g.Dispose();
    }

    public delegate void chartMouseMoveEvent(object sender, MouseEventArgs e);
    public event chartMouseMoveEvent onMouseMove;

    internal void setSecondsOnGraph(int seconds)
    {
      secondsOnGraph = seconds;
      this.Invalidate();
    }

    internal void setChartStart(int seconds)
    {
      secondsAtX0 = seconds;
      this.Invalidate();
    }

    internal void adjustYscale(int offset)
    {
      // The width of the range stays the same, so each channel's yscale is unchanged and its
      // stored 0 to 1000 geometry stays valid; only the draw-time shift changes. From 0 to 100, an
      // offset of 10 gives 10 to 110 and a shift of -100. Channels on the B scale are left as they
      // are.
      yMin += offset; yMax += offset;
      foreach (channel ch in lines) if (!ch.plotOnBScale) { ch.yMax = yMax; ch.yMin = yMin; }
      this.Invalidate();
    }

    private void chartArea_MouseMove(object sender, MouseEventArgs e)
    {
      if (onMouseMove != null) onMouseMove.Invoke(this, e);
    }

    internal int secondsAtCursorX(int x)
    {
      // Turns a pixel x back into seconds over the same Width - 10 the grid uses: with Width 810,
      // 7200 s shown and a start of 0, x 400 gives 3600.
      return (int)(secondsAtX0 + x * secondsOnGraph / (this.Width - 10));
    }
  }
}
