/*
 * Holds one data series on a chartArea and builds the geometry the chart draws for it. Each
 * channel adds itself to the chart's lines when it is constructed. postFloat stores every sample
 * twice: once in the full path or bar list, which the chart's Paint redraws, and once in the
 * pending path or bar list, which drawNewBits draws once and then empties. Y values are scaled
 * into 0 to 1000 units using the channel's yMin to yMax range, and X stays in seconds. postInvalid
 * breaks the series, so the next sample begins a new figure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Fenrodex
{
  public class channel : IDisposable
  {
    public string name;
    public float yMin, yMax;
    public List<PointF> points = new List<PointF>();
    public GraphicsPath plotPoints = new GraphicsPath();
    public GraphicsPath newPlotPoints = new GraphicsPath();
    public Pen graphPen = new Pen(Color.Black, 2);
    public Brush graphBrush = new SolidBrush(Color.Black);

    public bool live = false;
    public bool isBargraph = false;
    public bool needsRedraw = true;
    public int pointCount = 0;
    public int lastPlotted = -1;
    public bool plotOnBScale = false;

    private float lastX;
    private float lastY;

    private chartArea chart;

    public channel(string chname, Color col, chartArea chartArea)
    {
      name = chname;
      graphPen = new Pen(col, 2);
      graphBrush = new SolidBrush(col);
      chart = chartArea;
      // Copies the chart's A-scale limits at construction; adjustYscale on the chart pushes later
      // A-scale changes.
      yMin = chart.YMin; yMax = chart.YMax;
      chart.lines.Add(this);
    }
    public channel(string chname, Color col, chartArea chartArea, Boolean isBarGraph, Boolean plotOn_B_Scale)
    {
      name = chname;
      graphPen = new Pen(col, 2);
      graphBrush = new SolidBrush(col);
      plotOnBScale = plotOn_B_Scale;
      chart = chartArea;
      if (plotOn_B_Scale) { yMin = chart.YMinB; yMax = chart.YMaxB; }
      else { yMin = chart.YMin; yMax = chart.YMax; }
      isBargraph = isBarGraph;
      chart.lines.Add(this);
    }

    public void Dispose()
    {
      graphBrush.Dispose();
      graphPen.Dispose();
      plotPoints.Dispose();
      newPlotPoints.Dispose();
      path.Dispose();
    }

    public GraphicsPath path = new GraphicsPath();
    private void makePath()
    {
      path.Reset();
    }

    public void postFloat(float X, float Y)
    {
      // Samples past 100000 are dropped, but lastX and lastY are still updated below.
      if ((pointCount >= 0) && pointCount < 100000)
      {
        // Maps the range onto 1000 units without subtracting yMin; the shift by yMin is applied at
        // draw time. With yMin 20 and yMax 120, yscale is 10, so Y 70 becomes 700, and the shift
        // of -200 places it at 500.
        float yscale = 1000f / (yMax - yMin);
        points.Add(new PointF(X, Y));

        if (isBargraph)
        {
          if (live)
          {
            if (lastY == Y) // continue the bar - don't add another
            {
              // Same value as before: the last bar is inflated by half the step on each side and
              // moved right by half the step, so its left edge stays and its right edge moves
              // forward by X - lastX.
              RectangleF rect = bars.Last();
              rect.Inflate((X - lastX) / 2, 0);
              rect.Offset((X - lastX) / 2, 0);
              bars[bars.Count - 1] = rect;
            }
            else // new bar
              bars.Add(new RectangleF(lastX, 0, X - lastX, Y * yscale));

            if (Y != yMin) // too many bargraph stopper plots cause problems
              newBars.Add(new RectangleF(lastX, 0, X - lastX, Y * yscale));
          }
          else
          {
            // The first sample after a break has no previous X, so its bar starts with zero width.
            bars.Add(new RectangleF(X, 0, 0, Y * yscale));
            newBars.Add(new RectangleF(X, 0, 0, Y * yscale));
          }
          live = true;
          needsRedraw = true;
        }
        else // if it's a graph line
        {
          // A line segment needs the previous point, so the first sample after a break only opens
          // a figure and the segment is added on the next sample.
          if (!live) // if it was dead start again
          {
            plotPoints.StartFigure();
            newPlotPoints.StartFigure();
            live = true;
          }
          else
          {
            plotPoints.AddLine(new PointF(lastX, lastY * yscale), new PointF(X, Y * yscale));
            newPlotPoints.AddLine(new PointF(lastX, lastY * yscale), new PointF(X, Y * yscale));
            needsRedraw = true;
          }
        }
        pointCount++;
      }
      lastX = X;
      lastY = Y;
    }
    List<RectangleF> newBars = new List<RectangleF>();
    public List<RectangleF> bars = new List<RectangleF>();
    public void postInvalid()
    {
      live = false;
    }
    internal void post(int lastpoint, double y)
    {
      postFloat(lastpoint, (float)y);
    }
    internal void drawNewBits(Graphics canvas)
    {
      float xscale = canvas.VisibleClipBounds.Width / chart.secondsOnGraph;
      // The chart's transform is already in 0 to 1000 units, so this shift moves yMin to the
      // bottom edge; it is undone after drawing so the next channel starts from the same
      // transform.
      float yShift = -yMin * 1000f/ (yMax - yMin);
      canvas.TranslateTransform(0, yShift);
      if (isBargraph)
      {
        if (newBars.Count > 0) canvas.FillRectangles(graphBrush, newBars.ToArray());
        newBars.Clear();
      }
      else
      {
        canvas.DrawPath(graphPen, newPlotPoints);
        // Pending geometry is emptied after drawing, so each piece is drawn once between full
        // repaints.
        newPlotPoints.Reset();
      }
      canvas.TranslateTransform(0, -yShift);
      needsRedraw = false;
    }

    internal void clear()
    {
      points.Clear();
      plotPoints.Reset();
      newPlotPoints.Reset();
      bars.Clear(); newBars.Clear();
      needsRedraw = true;
      pointCount = 0;
      live = false;
      lastPlotted = -1;
      path.Reset();
      // Invalidating makes the chart repaint without this series' old geometry.
      chart.Invalidate();
    }
  }
}
