/*
 * Holds one weekday row of the schedule: its markers, loaded from the owner's event XML, and an
 * enabled check box placed on the owner. The seven rows form a ring through previousDay and
 * nextDay, which setPrevNext must fill before refreshMarkerList, markersFirst, markersLast or
 * nextAction are used, since those follow the links into neighbouring rows. Markers are kept
 * sorted by position in seconds since midnight and chained across days through predecessor and
 * successor, skipping unchecked or empty days. Edits go through onMarkerChange, which re-sorts,
 * relinks and asks the owner to repaint and save. writeMarkersTo writes the row back in the shape
 * the constructor reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;

namespace Fenrodex
{
	public class day
	{
		internal string dayName;
		internal TimePanel1 owner;
		internal day previousDay,nextDay;
		public int n;
		private int y,h;
		public List<timeMarker> markers=new List<timeMarker>();
		private CheckBox checkBoxEnabled;
		public string errors="";
		public day(string _dayName,int _n,TimePanel1 tp, int ypos,int height,day _previousDay)
		{
			dayName=_dayName;
			n=_n;
			owner=tp;
			y=ypos;
			h=height;
			// The row's element is found by its name attribute. An event that fails to load is
			// added to errors and skipped, so the rest still load, and the owner shows the
			// collected text.
			XmlNode day = tp.markersXml.SelectSingleNode("/events/day[@name='"+dayName+"']");
			if (day!=null)
			{
				//build marker list
				foreach (XmlNode node in day.SelectNodes("event"))
				{	try
					{
						markers.Add(new timeMarker(this,node));
					}
					catch(Exception e)
					{
						errors+=e.Message+"\r\n";
					}
				}
			}
			else
			{
				//special initial markers
				markers.Add(new timeMarker(this,DateTime.Parse("09:00:00",System.Globalization.CultureInfo.InvariantCulture),"On"));
				markers.Add(new timeMarker(this,DateTime.Parse("17:00:00",System.Globalization.CultureInfo.InvariantCulture),"Off"));
			}
			checkBoxEnabled = new System.Windows.Forms.CheckBox();
			this.checkBoxEnabled.AutoSize = true;
			this.checkBoxEnabled.Location = new System.Drawing.Point(33, y+8);
			this.checkBoxEnabled.Name = "check_"+dayName;
			this.checkBoxEnabled.Size = new System.Drawing.Size(68, 17);
			this.checkBoxEnabled.TabIndex = 0;
			this.checkBoxEnabled.Text = dayName;
			this.checkBoxEnabled.UseVisualStyleBackColor = true;
			// The value is compared in lower case because writeMarkersTo stores bool.ToString,
			// which gives True or False; a missing attribute leaves the day checked.
			if (day != null && day.Attributes["enabled"]!=null)
				this.checkBoxEnabled.Checked = day.Attributes["enabled"].Value.ToLower()=="true";
			else
				this.checkBoxEnabled.Checked = true;
			this.checkBoxEnabled.CheckedChanged+=new EventHandler(checkBoxEnabled_CheckedChanged);
			owner.Controls.Add(this.checkBoxEnabled);
		}

		internal void setPrevNext(day prev, day next)
		{
			previousDay=prev;
			nextDay=next;
		}

		internal void refreshMarkerList()
		{
			if (markers.Count>0)
			{
				// The first marker links back to the last marker of the nearest checked, non-empty
				// earlier row, which can be this row itself after a full turn of the ring.
				markers[0].predecessor=previousDay.markersLast(7);
				for (int i=0;i<markers.Count-1;i++)
					markers[i+1].predecessor = markers[i];
				for (int i=0;i<markers.Count-1;i++)
					markers[i].successor = markers[i+1];
				markers.Last().successor=nextDay.markersFirst(7);
			}
		}

		/// <summary>
		/// Skips disabled or empty days, searching at most the given number of days forward; null
		/// when none in range has markers.
		/// </summary>
		internal timeMarker markersFirst(int days)
		{
			// With 7 as the count the search visits eight rows, so it comes back round to the
			// starting row before giving up.
			if (markers.Count>0 && checkBoxEnabled.Checked)
				return markers.First();
			if (days>0 && nextDay!= null)
				return nextDay.markersFirst(days-1);
			return null;
		}
		internal timeMarker markersLast(int days)
		{
			if (markers.Count>0 && checkBoxEnabled.Checked)
				return markers.Last();
			if (days>0 && previousDay!= null)
				return previousDay.markersLast(days-1);
			return null;
		}

		void checkBoxEnabled_CheckedChanged(object sender, EventArgs e)
		{
			owner.somethingChanged();
		}

		internal void paintOn(Graphics canvas)
		{
			canvas.DrawLine(owner.gridPen,0,y,owner.x1,y);
			canvas.DrawLine(owner.gridPen,0,y+h-2,owner.x1,y+h-2);
			bool top=true;	//buttons above line
			foreach(timeMarker j in markers)
			{
				j.paintOn(owner,canvas,y,h,top);
				top = !top;
			}
		}

		internal void paintOn1(Graphics canvas)
		{
			int px = owner.x0;
			int ppx = px;
			Color col =Color.LightGray;
			if (checkBoxEnabled.Checked)
			{
				foreach(timeMarker j in markers)
				{
					col = j.predecessor.barcolour(100);
					// Seconds map to pixels; e.g. a marker at 32400 with 24 pixels per hour lands
					// at x0+216. Each bar up to a marker takes the colour of the marker before it,
					// the one in force during that span.
					ppx = owner.x0+j.position*owner.pixelsPerHour/3600;
					using (Brush bar = new SolidBrush(col))
						canvas.FillRectangle(bar,px,y,ppx-px,h/2);
					px=ppx;
				}
			}
			//last

			if (markers!=null && markers.Count>0)
			{
				timeMarker m = markers.Last();
				
				using (Brush bar = new SolidBrush(m.barcolour(100)))
					canvas.FillRectangle(bar,ppx,y,owner.x1,h/2);
			}
		}

		internal bool testMouseOnDay(int cursorX, int cursorY)
		{
			if (cursorY>=y && cursorY<y+h)
				if (!(cursorX<owner.x0))
					return true;
			return false;
		}

		//find the nearest marker
		internal timeMarker testMouseOnMarker(int cursorX, int cursorY)
		{
			// Distance is in seconds, and only a marker strictly closer than 30 minutes is
			// returned; e.g. a cursor 70 pixels right of x0 at 36 seconds per pixel is 2520 s, so
			// a marker at 3600 (1080 away) is picked.
			int d = 30*60;
			timeMarker cur=null;
			int s = (cursorX-owner.x0)*owner.secondsPerPixel;
			foreach(timeMarker m in markers)
				if (Math.Abs(s-m.position)<d)
				{
					d=Math.Abs(s-m.position);
					cur=m;
				}
			if (d<30*60)
				return cur;
			return null;
		}

		internal void onMarkerChange()
		{
			sortMarkers();
			owner.somethingChanged();
		}

		private void sortMarkers()
		{
			if (markers.Count>1)
			{
				{
					for (int i=0;i<markers.Count;i++)
					{
						for (int j=0;j<markers.Count-1;j++)
						{
							if (markers[j].position>markers[j+1].position)
							{
								//swap these
								timeMarker temp= markers[j];
								timeMarker temp2 = markers[j+1];
								markers[j]=temp2;
								markers[j+1]=temp;
								Debug.WriteLine("swapped "+j.ToString()+"<->"+(j+1).ToString());
							}
						}
					}
				}
				// Relinks after the swaps so neighbour links follow the new order; this runs only
				// when there are two or more markers.
				refreshMarkerList();
			}
		}

		internal void checkTransit(int seconds, int lastSeconds)
		{
			if (checkBoxEnabled.Checked)
				foreach (timeMarker m in markers)
				{
					// A marker fires when its time falls after lastSeconds and at or before
					// seconds; the owner passes -1 after a day change so a marker at 0 also fires.
					if (seconds>=m.position && lastSeconds<m.position)
						owner.transitQueue.Enqueue(m);
				}
		}

		internal void writeMarkersTo(XmlTextWriter xml)
		{
			//collect the markers into day groups
			xml.WriteStartElement("day");
			xml.WriteAttributeString("name",dayName);
			xml.WriteAttributeString("enabled",checkBoxEnabled.Checked.ToString());
			xml.WriteWhitespace("\n");
			foreach (timeMarker marker in markers)
			{
				xml.WriteStartElement("event");
				xml.WriteAttributeString("time",marker.position.ToString());
				xml.WriteAttributeString("action",marker.action);
				xml.WriteEndElement();
				xml.WriteWhitespace("\n");
			}
			xml.WriteEndElement();
			xml.WriteWhitespace("\n");
			xml.WriteWhitespace("\n");
		}

		internal void addMarkerAtCursor(Point p)
		{
			// The cursor offset in seconds becomes ticks from DateTime's minimum, giving that time
			// of day; e.g. 100 pixels at 36 seconds per pixel is 3600 s, 01:00. The new marker
			// starts with the action name ---.
			long ticks = (p.X - owner.x0) * owner.secondsPerPixel * TimeSpan.TicksPerSecond;
			timeMarker marker = new timeMarker(this, new DateTime(ticks), "---");
			markers.Add(marker);
			onMarkerChange();
		}

		internal void deleteMarker(timeMarker currentMarker)
		{
			markers.Remove(currentMarker);
			onMarkerChange();
		}
		internal void actionListChanged(DataTable dataTable)
		{
			foreach (timeMarker m in markers)
				m.actionListChanged();
		}

		//go through this day to find the next marker with position>seconds and if that's not on
		//	search the next day for up to the given number of days (future to today)
		internal timeMarker nextAction(int seconds, int days)
		{
			// Today only positions after seconds count; later rows are entered with -1 so their
			// first marker counts. The owner passes 8, so the search can return to today's
			// earliest marker a week on.
			if (days==0)
				return null;
			if (checkBoxEnabled.Checked)
			{
				foreach(timeMarker m in markers)
					if (m.position>seconds)
						return m;
			}
			// Each step costs one day, so the ring of seven days never recurses without end.
			return nextDay.nextAction(-1,days-1);
		}
	}
}
