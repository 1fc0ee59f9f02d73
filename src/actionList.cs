/*
 * Keeps a list of actions in table 0 of a shared DataSet and offers a popup for picking one of
 * them. In actionList, edits come either from the grid or from ActionDialog. Each change goes into
 * the table and is saved at once by writing the whole data set to the XML file. The table's change
 * events then refill the grid. ActionSelectorForm is a borderless, topmost list of the action
 * names; getHeight must run before it is shown, because it sets the marker, the selected value,
 * the names and the row height that painting and clicks use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml; 

namespace Fenrodex
{
  public partial class actionList : Form
  {
    private DataSet data;
    private string filename;

    /// <summary>
    /// The grid edits table 0 of the shared data set through a copy of its rows. The other handlers
    /// read and write its first four columns in the order name, action, colour, bar colour.
    /// </summary>
    public actionList(DataSet ds,string fileName)
    {
      data = ds;
      filename = fileName;
      InitializeComponent();
      // Bound to the table, Mono's grid commits empty rows from its new-row line and loses its
      // place, so it holds a copy of the rows instead, filled again after each change of the table.
      foreach (DataColumn column in data.Tables[0].Columns)
        dataGridView1.Columns.Add(column.ColumnName, column.ColumnName);
      // Column 1 takes up the width the other columns leave, so this needs at least two columns in
      // the table.
      dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      fill();
      // BeginInvoke puts the refill off until the running handler returns, so the grid is not
      // cleared while one of its own edit events is still working on a row; these fire for changes
      // made by any code holding the same DataSet.
      data.Tables[0].RowChanged += (s, e) => BeginInvoke(new Action(fill));
      data.Tables[0].RowDeleted += (s, e) => BeginInvoke(new Action(fill));
    }

    /// <summary>
    /// Copies the table's rows, deleted ones left out, into the grid.
    /// </summary>
    private void fill()
    {
      dataGridView1.Rows.Clear();
      foreach (DataRow row in data.Tables[0].Rows)
        if (row.RowState != DataRowState.Deleted) dataGridView1.Rows.Add(row.ItemArray);
    }

    private void actionList_Load(object sender, EventArgs e)
    {
      size();
    }

    private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      // A click on a cell in column 1 shows that cell's full text in a message box.
      if (e.ColumnIndex == 1) MessageBox.Show(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString());
    }

    private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      // Copies the edited cell value into the table row with the same index as the grid row, then
      // writes the file.
      data.Tables[0].Rows[e.RowIndex][e.ColumnIndex] = dataGridView1[e.ColumnIndex, e.RowIndex].Value;
      save();
    }

    private void save()
    {
      // A null encoding makes the writer use UTF-8, and the file is overwritten; WriteXml writes
      // every table of the data set, not only the action table.
      XmlTextWriter wr = new XmlTextWriter(filename, null);
      wr.Formatting = Formatting.Indented;
      wr.Indentation = 4;

      data.WriteXml(wr);
      // Close flushes the writer and releases the file, so the next save can open it again.
      wr.Close();
    }

    private void actionList_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing is turned into hiding, so this instance and its handlers on the table stay alive
      // and can be shown again, for example by addMissing.
      e.Cancel = true;
      this.Hide();
    }

    /// <summary>
    /// Editing goes through the dialog instead of the cell editor. On OK the row is stored and
    /// saved, and the cell edit is cancelled. On cancel the normal in-cell edit goes ahead, except
    /// on the new-row line, which only the dialog fills: the table has no row there for the edit.
    /// </summary>
    private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      string name = Convert.ToString(dataGridView1[0, e.RowIndex].Value);
      string action = Convert.ToString(dataGridView1[1, e.RowIndex].Value);
      string colour = Convert.ToString(dataGridView1[2, e.RowIndex].Value);
      string barcolour = Convert.ToString(dataGridView1[3, e.RowIndex].Value);
      ActionDialog ad = new ActionDialog(name, action,colour,barcolour);
      if (ad.ShowDialog() == DialogResult.OK)
      {
        // A row index equal to the table's row count is the new-row line: with 3 table rows it
        // sits at index 3, so a new row is appended in the order name, action, colour, bar colour.
        if (data.Tables[0].Rows.Count == e.RowIndex) data.Tables[0].Rows.Add(new object[] { ad.getName(), ad.verb ,ad.getColour() ,ad.getBarColour() });
        else
        {
          data.Tables[0].Rows[e.RowIndex][0] = ad.getName();
          data.Tables[0].Rows[e.RowIndex][1] = ad.verb;
          data.Tables[0].Rows[e.RowIndex][2] = ad.getColour();
          data.Tables[0].Rows[e.RowIndex][3] = ad.getBarColour();
        }
        save();
        // Cancelling keeps the cell editor from opening over values the dialog has already stored;
        // the RowChanged handler refills the grid.
        e.Cancel = true;
      }
      else if (data.Tables[0].Rows.Count == e.RowIndex) e.Cancel = true;
    }

    private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      size();
    }

    /// <summary>
    /// Fits the form's height to the rows: row height times (grid rows + 2, at most 10) plus 16.
    /// With 3 grid rows of 22 px that is 5 × 22 + 16 = 126 px.
    /// </summary>
    private void size()
    {
      if(dataGridView1.RowCount > 0)
      {
        int wantRows = dataGridView1.RowCount + 2;
        if (wantRows > 10) wantRows=10;
        int wantHeight = dataGridView1.Rows[0].Height * wantRows + 16;
        this.Height = wantHeight;
      }
    }

    private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
    {
    }

    private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
    {
      // Rows at or past the table's count, such as the new-row line, are left alone.
      if (e.KeyCode == Keys.Delete)
      {
        int dataRow = dataGridView1.CurrentCell.RowIndex;
        if(dataRow < data.Tables[0].Rows.Count)
        {
          // Delete marks the row and raises RowDeleted, which schedules a refill of the grid.
          data.Tables[0].Rows[dataRow].Delete();
          save();
          size();
        }
        e.SuppressKeyPress = false;
      }
    }

    private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      size();
    }
    /// <summary>
    /// Shows the list and opens the dialog with the given name, an empty action, Black as the
    /// colour and an empty bar colour; only on OK is a row appended and the file written.
    /// </summary>
    internal void addMissing(string missingAction)
    {
      this.Show();
      ActionDialog ad = new ActionDialog(missingAction, "","Black","");
      if (ad.ShowDialog() == DialogResult.OK)
      {
        data.Tables[0].Rows.Add(new object[] { ad.getName(), ad.verb,ad.getColour() ,ad.getBarColour() });
        save();
      }
    }
  }
  /// <summary>
  /// Popup list of action names; clicking a row picks that action for the current timeMarker.
  /// </summary>
  public class ActionSelectorForm : Form
  {
    public DataSet data;

    Panel panel1;
    public timeMarker marker = null;
    /// <summary>
    /// Name of the selected action, drawn with a black bar by panel1_Paint.
    /// </summary>
    public string value = "";
    /// <summary>
    /// Placeholder names, shown until getHeight reloads them from the data set.
    /// </summary>
    string[] nameList = { "One", "Two", "Three" };
    /// <summary>
    /// Starts at 1 so the divisions by it in the mouse handlers have a divisor before getHeight
    /// sets the real value.
    /// </summary>
    private int rowHeight = 1;
    /// <summary>
    /// Index of the row under the mouse, or -1 before the first move.
    /// </summary>
    private int hint = -1;
    private System.ComponentModel.IContainer components = null;

    public ActionSelectorForm()
    {
      this.InitializeComponent();
    }
    private void panel1_Paint(object sender, PaintEventArgs e)
    {
      // Each name gets a band of rowHeight pixels with a separator line above it; the selected
      // name's band is filled black from x = 8 and the text is white.
      float y = 0;
      foreach(string s in nameList)
      {
        if(s==value) e.Graphics.FillRectangle(Brushes.Black, 8, y, this.Width, rowHeight-1);
        e.Graphics.DrawString(s,this.Font, Brushes.White, 8, y+1);
        e.Graphics.DrawLine(Pens.Black, 0, y, this.Width, y);
        y += rowHeight;
      }
      e.Graphics.DrawLine(Pens.Black, 0, y, this.Width, y);
    }
    internal int getHeight(timeMarker tm)
    {
      marker = tm;
      value = tm.action;
      // With a data set attached, the names come from column 0 of every row of table 0, in table
      // order.
      if (data != null)
      {
        List<string> ls = new List<string>();
        for (int i = 0; i<data.Tables[0].Rows.Count;i++)
          ls.Add(data.Tables[0].Rows[i][0].ToString());
        nameList = ls.ToArray();
      }
      Graphics g = panel1.CreateGraphics();
      // Height starts at 7 and grows by each name's text height plus 2; width is the widest name
      // plus 25, but no less than 20.
      float height = 7;
      int width = 20;
      foreach(string s in nameList)
      {
        SizeF z = g.MeasureString(s, this.Font);
        height += z.Height + 2;
        if (z.Width+25 > width) width = (int)(z.Width+25);
      }
      g.Dispose();
      this.Width = width;
      // The cast comes before the division, so this is integer division: three names 13 px high
      // give 7 + 3 × 15 = 52, a row height of 52 / 3 = 17 and a form height of 59.
      rowHeight = (int)height / nameList.Length;
      this.Height = (int)height+7;
      // The caller gets the same height the form was given.
      return (int)height+7;
    }

    private void panel1_MouseDown(object sender, MouseEventArgs e)
    {
      // Maps the click to a row by integer division; clicks below the last table row are ignored.
      int cell = e.Y / rowHeight;
      if (cell >= data.Tables[0].Rows.Count) return;
      value = data.Tables[0].Rows[cell][0].ToString();
      panel1.Invalidate();
      // The chosen DataRow is handed to the marker after the panel is invalidated to show the new
      // selection.
      marker.updateAction(data.Tables[0].Rows[cell]);
    }

    private void panel1_MouseMove(object sender, MouseEventArgs e)
    {
      int cell = e.Y / rowHeight;
      // The hover mark is a 4 px black strip at the left of the row; the old one is erased by
      // painting the panel's background over it. It is drawn outside Paint, so any repaint removes
      // it.
      if (cell != hint)
      {
        Graphics g = panel1.CreateGraphics();
        Brush back = new SolidBrush(panel1.BackColor);
        g.FillRectangle(back, new Rectangle(2, 2 + hint * rowHeight, 4, rowHeight-4));
        hint = cell;
        g.FillRectangle(Brushes.Black, new Rectangle(2, 2 + hint * rowHeight, 4, rowHeight-4));
        back.Dispose();
        g.Dispose();
      }
    }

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
      this.panel1 = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(284, 262);
      this.panel1.TabIndex = 0;
      this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
      this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
      this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
      // 
      // ActionSelectorForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 262);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "ActionSelectorForm";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "ActionSelectorForm";
      this.TopMost = true;
      this.ResumeLayout(false);
    }
  }
}
