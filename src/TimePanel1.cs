#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;

#endregion

namespace Fenrodex
{
	public class TimePanel1 : UserControl
	{
		
		#region Members
		public int x1,x0 = 150,y0 = 5; //lower right
		private int y1; //lowest y
		private int ystep;		 //height of each day
		public int pixelsPerHour = 100;
		public int secondsPerPixel = 36;
		private timeMarker currentMarker=null;	//where is the mouse
		private bool draggingMarker = false;
		private bool onBox;	//are we pointing at the box with the text at the top of the marker
		private timeMarker highlightMarker= null;
		public Pen gridPen = new Pen(System.Drawing.Color.Gray);
		private actionList actionListDialog;
		private ActionSelectorForm actionSelector;
		private System.Data.DataSet	actionListDataSet = new System.Data.DataSet();
		public Modbus.Device.ModbusMaster master= null;
		private int lastSeconds = 10000000;
		private int lastDOW = -1;
		public Queue<timeMarker> transitQueue = new Queue<timeMarker>();
		List<day> days = new List<day>();
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Timer timer1;
		public System.Windows.Forms.CheckBox cbEnabled;
		public int changingUpdate = 0;
		public XmlDocument markersXml = new XmlDocument();
		public List<string> missingActions = new List<string>();
		private System.ComponentModel.IContainer components = null;
		#endregion
		
		#region constructor
		public TimePanel1()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

		}
		#endregion
		
		internal void TimePanel1_Load(object sender, EventArgs e)
		{
			
			string defaultEvents =
				"<events>" +
				"<day name='Saturday'><event time='32400' action='On' /><event time='61200' action='Off' /></day>" +
				"<day name='Sunday'><event time='32400' action='On' /><event time='61200' action='Off' /></day>" +
				"<day name='Monday'><event time='32400' action='On' /><event time='61200' action='Off' /></day>" +
				"<day name='Tuesday'><event time='32400' action='On' /><event time='61200' action='Off' /></day>" +
				"<day name='Wednesday'><event time='29100' action='On' /><event time='61200' action='Off' /></day>" +
				"<day name='Thursday'><event time='34200' action='On' /><event time='61200' action='Off' /></day>" +
				"<day name='Friday'><event time='32400' action='On' /><event time='61200' action='Off' /></day>" +
				"</events>";

			if (!DesignMode)
			{
				#region load action file

				string pth = "actions.xml";
				if (!File.Exists(pth)) pth = @"..\actions.xml";
				if (!File.Exists(pth)) pth = @"..\..\actions.xml";
				if (!File.Exists(pth)) pth = @"..\..\..\actions.xml";
				if (File.Exists(pth))
				{
					XmlReaderSettings xrs = new XmlReaderSettings();
					XmlReader xr = XmlReader.Create(pth, xrs);
					actionListDataSet.ReadXml(xr);
					xr.Close();
				}
				else
				{
					MessageBox.Show("Cannot find actions.xml");
					// An empty list with the file's columns; the first action saved makes the file.
					pth = "actions.xml";
					actionListDataSet.DataSetName = "actions";
					DataTable table = actionListDataSet.Tables.Add("action");
					foreach (string column in new string[] { "name", "verb", "colour", "barcolour" })
						table.Columns.Add(column);
				}
				actionListDataSet.Tables[0].RowChanged
					+= new DataRowChangeEventHandler(TimePanel1_RowChanged);			//so that we are warned of edit actions dialog changes
				actionListDialog = new actionList(actionListDataSet,pth);		//prepare edit actions dialog
				actionSelector = new ActionSelectorForm();
				actionSelector.data = actionListDataSet;
				actionSelector.Hide();
				#endregion
			}
			if (File.Exists("curtainCall.xml"))
			{
				markersXml.XmlResolver = null;
				markersXml.Load("curtainCall.xml");
			}
			else
			{
				markersXml.LoadXml(defaultEvents);
				if (!DesignMode)
					MessageBox.Show("Created event file curtainCall.xml");
				// Saved by timer1 once the days are built.
				changingUpdate = 1;
			}
			x1=Width-20;
			// Eight equal bands fit the height less a 30 pixel margin: seven day rows plus room
			// for the hour labels below y1.
			ystep = (Height-30-y0)/8;
 			y1 = y0+7*ystep;
			days.Add(new day ("Saturday", 0, this, y0+0*ystep,ystep,null));
			// Each day reads its own markers from markersXml in its constructor, so the file must
			// be loaded before this point.
			days.Add(new day ("Sunday", 1, this, y0+1*ystep, ystep,days[0]));
			days.Add(new day ("Monday", 2, this, y0+2*ystep,ystep,days[1]));
			days.Add(new day ("Tuesday", 3, this, y0+3*ystep,ystep,days[2]));
			days.Add(new day ("Wednesday", 4, this, y0+4*ystep,ystep,days[3]));
			days.Add(new day ("Thursday", 5, this, y0+5*ystep,ystep,days[4]));
			days.Add(new day ("Friday", 6, this, y0+6*ystep,ystep,days[5]));
			// The days are linked before any message, as the schedule ticks while one is open.
			for (int i=0;i<7;i++)
				days[i].setPrevNext(days[(i+6)%7],days[(i+1)%7]);
			if (!DesignMode)
			{
				string err="";
				for (int i=0;i<7;i++)
					err+=days[i].errors;
				if(err!="")
					MessageBox.Show("Exception creating days\r\n"+err);
			}
			for (int i=0;i<7;i++)
				days[i].refreshMarkerList();
			comboBoxActions.Items.Clear();
			if (!DesignMode) if (actionListDataSet!=null)
			{
				for (int i=0;i<actionListDataSet.Tables[0].Rows.Count;i++)
					comboBoxActions.Items.Add(actionListDataSet.Tables[0].Rows[i][0].ToString());  //run drop-down list
			}
			// Markers collect unknown action names while the days are built; each is offered once
			// here, then the list is cleared.
			foreach(string m in missingActions)
				if(MessageBox.Show("Action "+m+" is undefined\r\nCreate it ?","Missing action",MessageBoxButtons.YesNo)==DialogResult.Yes)
					actionListDialog.addMissing(m);
			missingActions.Clear();
			// Called once directly so every marker resolves its action row against the freshly
			// loaded table.
			TimePanel1_RowChanged(null,null);
		}
		#region load garbage
		void TimePanel1_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (!DesignMode)
			{
				foreach(day dy in days)
					dy.actionListChanged(actionListDataSet.Tables[0]);
			}
			Invalidate();
		}

		private void saveMarkers()
		{
			//this process could be done with XmlDocument but I'm going to use XmlTextWriter instead
			XmlTextWriter xml = new XmlTextWriter("curtainCall.xml",null);
			xml.Formatting = Formatting.Indented;
			xml.Indentation = 4;
			xml.WriteStartElement("events");
			foreach (day dy in days)
				dy.writeMarkersTo(xml);
			xml.WriteEndElement();
			xml.Close();
		}
		#endregion

		#region Drawing and mouse events
		void TimePanel1_Paint(object sender, PaintEventArgs e)
		{
			// Width is truncated to whole 288ths, then scaled by 12, so pixelsPerHour is always a
			// multiple of 12; e.g. width 773 gives x1 753, 603/288 = 2, 24 pixels per hour, 150
			// seconds per pixel. A timeline narrower than 288 pixels still gets 12 pixels per hour.
			pixelsPerHour =Math.Max((x1-x0)/288*12,12);
			secondsPerPixel =3600/pixelsPerHour;
			if (!DesignMode)
			{
				foreach(day d in days)			//highlight enabled days
					d.paintOn1(e.Graphics);
			}
			StringFormat sf =new StringFormat();
			sf.Alignment = StringAlignment.Center;
			int px=x0;						//grid lines
			for (int i=0;i<=24;i++)
			{
				e.Graphics.DrawString(i.ToString("d2"),Font,Brushes.Black,px,y1+10,sf);
				e.Graphics.DrawLine(gridPen,px,y0,px,y1+5);
				px +=pixelsPerHour;
			}
			foreach(day d in days)				//vertical marker lines
				d.paintOn(e.Graphics);
			sf.Dispose();
		}
		public int timeAtX(int cursorX)
		{
			// Uses the secondsPerPixel from the last paint, so it stays consistent with the drawn
			// grid only after a paint.
			return secondsPerPixel*(cursorX-x0);
		}
		
		//	handle the mouse cursor, highlight marker if it is close, move it if picked up, show editing control if on marker top.
		void TimePanel1_MouseMove(object sender, MouseEventArgs e)
		{
			if (!draggingMarker)	//just a move not a drag so need to locate marker
			{
				// While the pointer stays on the current header box, the marker search is skipped
				// so the open selector does not flicker away.
				onBox = currentMarker!=null && currentMarker.headerBox.Contains(e.X,e.Y);
				if (!onBox)
				{
					currentMarker=null;
					foreach(day dy in days)
					{
						if (dy.testMouseOnDay(e.X,e.Y))
						{
							currentMarker = dy.testMouseOnMarker(e.X,e.Y);
						}
					}
				}
				//	mouse pointer is now either on marker or near one or not near one at all
				if (currentMarker!=null)
				{
					onBox = currentMarker.headerBox.Contains(e.X,e.Y);
					if (onBox)
						Cursor.Current=Cursors.Help;	//over box at head of control for editing it
					else
						Cursor.Current=Cursors.VSplit; //over marker line
				}
				else
				{
					Cursor.Current=Cursors.Default;
					onBox=false;
				}
				if (actionSelector == null)
					return;
				if (onBox)
				{
					actionSelector.Location = PointToScreen(currentMarker.toolbarPos(actionSelector));
					actionSelector.Show();
				}
				else
					actionSelector.Hide();
			}
			else
			{	//we are dragging it so just update position
				currentMarker.dragTo(this,e.X);
				// Dragging past midnight (86400 s) asks whether to delete; the answer ends the
				// drag either way.
				if (currentMarker.position>24*60*60)
				{
					if (MessageBox.Show("Delete ?","",MessageBoxButtons.YesNo)==DialogResult.No)
					{	//it is stuck on the stop
						currentMarker.position=24*60*60; //the stop
						currentMarker.ownerDay.onMarkerChange();
					}
					else
					{
						currentMarker.ownerDay.deleteMarker(currentMarker);
						currentMarker=null;
					}
					draggingMarker=false;
				}
				updateTimebox(currentMarker);
				// Counts down in timer1 ticks of 500 ms, so the file is saved about a second after
				// the last drag step rather than on every move.
				changingUpdate = 3;
			}
		}

		private void updateTimebox(timeMarker marker)
		{
			//update the editor box
			if (marker != null)
			{
				int seconds = marker.position;
				int h = seconds / 3600;
				int m = (seconds % 3600) / 60;
				int s = seconds % 60;
				// Hours are not padded, minutes and seconds are; 29100 shows as 8:05:00.
				textBox1.Text = h.ToString() + ":" + m.ToString("00") + ":" + s.ToString("00");
				textBox1.Enabled = true;
				labelDay.Text = marker.ownerDay.dayName.Substring(0,3);
				comboBoxActions.SelectedIndex = comboBoxActions.Items.IndexOf(marker.action);
			}
			else
			{
				textBox1.Text = "";
				textBox1.Enabled = false;
				labelDay.Text = "---";
				comboBoxActions.SelectedIndex =-1;
			}
		}
		//	handle the mouse down, to pick up a marker (used for dragging) show the edit box attached to the header box or just highlight
		//	the marker we pointed at.
		void TimePanel1_MouseDown(object sender, MouseEventArgs e)
		{
			bool refresh=false;
			if (highlightMarker!=null && highlightMarker!=currentMarker)
			{
				highlightMarker.highlight=false;
				refresh=true;
			}
			highlightMarker=currentMarker;
			updateTimebox(highlightMarker);
			if (highlightMarker!=null)
				highlightMarker.highlight=true;
			if (onBox)
			{
			}
			else if (currentMarker!=null)
				draggingMarker=true;
			if (refresh)
				Invalidate();
		}

		//	Mouseup exit dragging state
		void TimePanel1_MouseUp(object sender, MouseEventArgs e)
		{
			draggingMarker=false;
			Invalidate();
		}

		//	open edit actions window.
		void button1_Click(object sender, EventArgs e)
		{
			//	manage dialog for action table editing
			actionListDialog.BringToFront();
			actionListDialog.Show();
		}
		#endregion

		//	handle double click either to execute a marker or to add a marker
		private void TimePanel1_DoubleClick(object sender, EventArgs e)
		{
			if (currentMarker!=null)
			{
				if (onBox)	//operate it ?
					execute(currentMarker);
			}
			else
			{
				Point p = PointToClient(Cursor.Position);
				currentMarker=null;
				foreach(day dy in days)
				{
					if (dy.testMouseOnDay(p.X,p.Y))
					{	//on day
						currentMarker = dy.testMouseOnMarker(p.X,p.Y);
						if (currentMarker==null) //add a new control here
						{
							dy.addMarkerAtCursor(p);
						}
					}
				}
			}
		}

		//	Execute an action by running the action items
		private void execute(timeMarker currentMarker)
		{
			int n = actionListDataSet.Tables[0].Rows.Count;
			for (int i=0;i<n;i++)
			{
				if (currentMarker.action == actionListDataSet.Tables[0].Rows[i][0].ToString())
				{
					// The action's second column is a list of items separated by semicolons, each
					// of the form [unit.offset]=value; e.g. [3.100]=1 writes 1 to register 100 of
					// unit 3.
					string[] items = actionListDataSet.Tables[0].Rows[i][1].ToString().Split(';');
					foreach(string item in items)
					{
						string it = item.Trim();
						if (it.StartsWith("[") && it.IndexOf("]=")>0)
						{
							string adr = it.Substring(1,it.IndexOf("]=")-1);
							string val = it.Substring(it.IndexOf("]=")+2);
							// Items without a dot in the brackets are ignored; the unit must parse
							// as a byte and the offset and value as ushort, otherwise the parse
							// error is shown and the next item runs.
							if (adr.IndexOf(".")>0)
							{
								string unit = adr.Substring(0,adr.IndexOf("."));
								adr = adr.Substring(unit.Length+1);
								//	OK we have [unit.offset]=value
								
								try
								{
									ushort offset = ushort.Parse(adr);
									ushort value = ushort.Parse(val);
									//	now do something with the unit, address and value
									byte slave = byte.Parse(unit);
									master.WriteSingleRegister(slave,offset,value);
								}
								catch (Exception e)
								{
									if (!DesignMode)
										MessageBox.Show(e.Message,it);
								}
							}
						}
					}
				}
			}
		}
		#region schedule align
		/*
		 * Schedule tracking is based on
		 * seconds since 0:0 in this day of week 
		 * seconds since last track
		 * dow of last track
		 */
		/// <summary>
		/// Called when user switches away from this tab
		/// </summary>
		internal void deactivate()
		{
			actionSelector.Hide();
		}
		//main processing loop called every second
		internal string tick()
		{
			//do we need to update the schedule around the day change ?
			//	get time of day (in seconds)
			DateTime dt = DateTime.Now;
			TimeSpan dh = dt.TimeOfDay;
			// Seconds since local midnight, 0 to 86399; markers use the same scale, so 32400 is
			// 9:00:00.
			int seconds = (int)dh.TotalSeconds;
			// Shifts DayOfWeek so Saturday is 0 and Friday is 6, matching the order of the days
			// list: Saturday (6) becomes 7 and wraps to 0, Sunday (0) becomes 1.
			int dow = (int)dt.DayOfWeek+1;
			if (dow==7)
				dow = 0;
			// On the first tick lastSeconds stays at its large initial value, so no marker already
			// passed today fires at startup.
			if (dow != lastDOW)
			{
				if (lastDOW>=0)	//not the first iteration
					lastSeconds=-1; //schedule onDOW change
				lastDOW = dow;
			}
			if (days.Count==0)
				return "-";
			if (cbEnabled.Checked)
			{
				// Transits are queued first and executed after the scan, so execute never runs
				// while the day's marker list is being enumerated.
				days[dow].checkTransit(seconds,lastSeconds);
				while(transitQueue.Count>0)
					execute(transitQueue.Dequeue());
			}
			lastSeconds = seconds;
			if (!cbEnabled.Checked)
				return "Disabled";
			// Looks ahead at most 8 day searches, today plus seven following days, so one week's
			// wrap back to today is covered.
			timeMarker m = days[dow].nextAction(seconds,8);
			if (m==null)
				return "No events";
			// Days ahead of today, wrapped into 0..6; e.g. a marker on Monday (2) seen on Friday
			// (6) gives -4 + 7 = 3.
			int d = m.ownerDay.n-dow;
			if (d<0) d+=7;
			// Seconds until the marker; e.g. 3 days ahead at 32400 with now 61200 gives 32400 -
			// 61200 + 259200 = 230400.
			int y = m.position - seconds + d*3600*24;
			// Today's own marker found after a whole week round is a week ahead.
			if (y<=0) y+=7*24*3600;
			if (y<300)
				return m.ToString()+ " ( "+ y.ToString()+ " seconds )";
				//less than five minutes say how many seconds
			if (y<7200)
				return m.ToString()+ " ( "+ (y/60).ToString()+ " mins )";
				//for less than twohours say mins
			if (y<24*60*60)
			{
				y /= 60;
				if (y/60==1)
					return m.ToString()+ " ( 1 hour "+ (y%60).ToString()+ " mins )";
				return m.ToString()+ " ( "+ (y/60).ToString()+ " hours "+ (y%60).ToString()+ " mins )";
				//less than 24 hours
			}
			// Here y is at least one day, so whole hours are split into days and hours; 230400 s
			// is 64 h, shown as 2 days 16 hours.
			y/=3600;
			if (y/24==1)
				return m.ToString()+ " ( 1day "+ (y%24).ToString()+ " hours )";
			return m.ToString()+ " ( "+ (y/24).ToString()+ "days "+ (y%24).ToString()+ " hours )";
		}

		#endregion

		#region editor
		/*
		 * editor stuff
		 */
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Saving waits until changingUpdate counts down to zero, batching rapid edits into one
			// write.
			if (changingUpdate>0)
				if (--changingUpdate==0)
					saveMarkers();
		}
		#endregion

		internal void somethingChanged()
		{
			Invalidate();
			// A value of 1 saves on the next timer1 tick.
			changingUpdate=1;
		}
		private ComboBox comboBoxActions;
		private Label labelDay;
		private Button btnNext;
		private Button btnPrevious;
		private Timer timer2;

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (highlightMarker!=null)
				currentMarker = highlightMarker.successor;
			else
				currentMarker = days[0].markersFirst(7);
			if (highlightMarker!=null && highlightMarker!=currentMarker)
			{
				highlightMarker.highlight=false;
			}
			highlightMarker=currentMarker;

			if (highlightMarker!=null)
				highlightMarker.highlight=true;
			updateTimebox(highlightMarker);
			Invalidate();
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			if (highlightMarker!=null)
				currentMarker = highlightMarker.predecessor;
			else
				currentMarker = days[6].markersLast(7);
			if (highlightMarker!=null && highlightMarker!=currentMarker)
				highlightMarker.highlight=false;
			highlightMarker=currentMarker;
			if (highlightMarker!=null)
				highlightMarker.highlight=true;
			updateTimebox(highlightMarker);
			Invalidate();
		}

		private void comboBoxActions_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxActions.SelectedIndex>=0)
			if (highlightMarker!=null)
			{
			highlightMarker.updateAction(actionListDataSet.Tables[0].Rows[comboBoxActions.SelectedIndex]);
			}
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			string[] tt = textBox1.Text.Split(':');
			int h,m,s;
			if (tt.Length==3)
				if (int.TryParse(tt[0],out h))
					if (int.TryParse(tt[1],out m))
						if (int.TryParse(tt[2],out s))
						{
							textBox1.BackColor=Color.White;
							// No range check: 25:00:00 gives 90000 seconds, past the end of the
							// day.
							int newseconds = h*3600+m*60+s;
							if (highlightMarker!=null)
								if (highlightMarker.position!=newseconds)
								{
									highlightMarker.moveTo(newseconds);
								}
							return;
						}
			if (textBox1.Text.Trim() != "")
				textBox1.BackColor=Color.Red;
			else
				textBox1.BackColor=Color.White;
		}
		/// <summary>
		/// called by markers to resolve a name to a row. If not found this action becomes the subject of a pending add dialog.
		/// By the time it is time to pop up a dialog the selection may have changed or become invalid so this stuff work to ensure that the
		/// action can be recorded for creation, effectively 
		/// </summary>
		internal DataRow actionRow(string action)
		{
			// Matching is by the first column as text; the first matching row wins for duplicate
			// names.
			foreach (DataRow row in actionListDataSet.Tables[0].Rows)
				if (row[0].ToString()==action)
					return row;
			if (!missingActions.Contains(action))
				missingActions.Add(action);
			return null;
		}
		#region Designer gunk
 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			gridPen.Dispose();
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.cbEnabled = new System.Windows.Forms.CheckBox();
			this.btnPrevious = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.labelDay = new System.Windows.Forms.Label();
			this.comboBoxActions = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Enabled = false;
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(321, 438);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 26);
			this.textBox1.TabIndex = 1;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(635, 438);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(100, 28);
			this.button1.TabIndex = 2;
			this.button1.Text = "Edit Actions";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// cbEnabled
			// 
			this.cbEnabled.AutoSize = true;
			this.cbEnabled.Checked = true;
			this.cbEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbEnabled.Location = new System.Drawing.Point(71, 446);
			this.cbEnabled.Name = "cbEnabled";
			this.cbEnabled.Size = new System.Drawing.Size(46, 17);
			this.cbEnabled.TabIndex = 3;
			this.cbEnabled.Text = "Run";
			this.cbEnabled.UseVisualStyleBackColor = true;
			// 
			// btnPrevious
			// 
			this.btnPrevious.Location = new System.Drawing.Point(148, 438);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(31, 28);
			this.btnPrevious.TabIndex = 4;
			this.btnPrevious.Text = "<<";
			this.btnPrevious.UseVisualStyleBackColor = true;
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(185, 438);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(31, 28);
			this.btnNext.TabIndex = 5;
			this.btnNext.Text = ">>";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// labelDay
			// 
			this.labelDay.AutoSize = true;
			this.labelDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDay.Location = new System.Drawing.Point(259, 442);
			this.labelDay.Name = "labelDay";
			this.labelDay.Size = new System.Drawing.Size(29, 20);
			this.labelDay.TabIndex = 6;
			this.labelDay.Text = "----";
			// 
			// comboBoxActions
			// 
			this.comboBoxActions.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.comboBoxActions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxActions.FormattingEnabled = true;
			this.comboBoxActions.Location = new System.Drawing.Point(439, 438);
			this.comboBoxActions.Name = "comboBoxActions";
			this.comboBoxActions.Size = new System.Drawing.Size(169, 28);
			this.comboBoxActions.TabIndex = 7;
			this.comboBoxActions.SelectedIndexChanged += new System.EventHandler(this.comboBoxActions_SelectedIndexChanged);
			// 
			// TimePanel1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.comboBoxActions);
			this.Controls.Add(this.labelDay);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.cbEnabled);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.DoubleBuffered = true;
			this.Name = "TimePanel1";
			this.Size = new System.Drawing.Size(773, 480);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimePanel1_Paint);
			this.DoubleClick += new System.EventHandler(this.TimePanel1_DoubleClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TimePanel1_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TimePanel1_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TimePanel1_MouseUp);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
