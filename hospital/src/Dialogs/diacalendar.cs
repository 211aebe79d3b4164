/*
 * Bolds every date that has an appointment in the calendar, and on right-click shows a floating
 * panel for the clicked day. If the day has appointments, the panel lists them; if not, it offers
 * a link to set one. The load handler and both link handlers call Appointments to re-bold dates.
 * The link handlers construct diasearch, then read functions.pass_value as a patient id and, when
 * it is positive, open diaappointment for that patient on the clicked date.
 */
using hospital.Shared;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace hospital.Dialogs
{
	public partial class diacalendar : Form
	{
		public diacalendar()
		{
			this.InitializeComponent();
		}

		private void diacalendar_Load(object sender, EventArgs e)
		{
			this.Appointments();
		}

		private void Appointments()
		{
			DataTable dataTable = functions.conn.fetch_data("Select id, app_date From p_apps");
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				try
				{
					// A row whose app_date text cannot be parsed is logged and skipped, so the
					// remaining dates still get bolded.
					this.cal.AddBoldedDate(DateTime.Parse(dataTable.Rows[i][1].ToString()));
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
			}
			this.cal.Refresh();
		}

		private void cal_RightClick(object sender, MouseEventArgs e)
		{
			this.pane.Visible = false;
			// Clearing is required because the loop below appends to txtnotes with +=, so text
			// from an earlier click would otherwise pile up.
			this.txtnotes.Text = "";
			this.panew.Visible = false;
			int x = 0;
			int y = 0;
			MonthCalendar.HitTestInfo hitTestInfo = this.cal.HitTest(e.Location);
			if (hitTestInfo.HitArea == MonthCalendar.HitArea.Date)
			{
				this.lbldate.Text = hitTestInfo.Time.ToString("dd-MMM-yyyy");
				this.lbldnew.Text = this.lbldate.Text;
				// A row matches when its app_date, formatted as day-month-year text, equals the
				// clicked date in the same dd-MM-yyyy layout. Rows come back ordered by time.
				this.dt = functions.conn.fetch_data("Select Concat(sname, ' ', onames) As patient, DATE_FORMAT(app_date, '%h:%i %p') As _time, notes From p_apps Left Join patients On p_apps.p_id = patients.p_id Where DATE_FORMAT(app_date, '%d-%m-%Y') = '" + hitTestInfo.Time.ToString("dd-MM-yyyy") + "' Order By app_date Asc");
				if (this.dt.Rows.Count > 0)
				{
					for (int i = 0; i < this.dt.Rows.Count; i++)
					{
						try
						{
							this.txtnotes.Text += "TIME: " + this.dt.Rows[i][1].ToString() + "\nPATIENT: " + this.dt.Rows[i][0].ToString() + "\nDETAILS:\n" + this.dt.Rows[i][2].ToString() + "\n\n";
						}
						catch (Exception ex)
						{
							Console.WriteLine(ex.Message);
						}
					}
					// The panel is clamped inside the calendar. For example, with pane 286 wide
					// and a calendar 900 wide, a click at X=700 gives 986 > 900, so x becomes 900
					// - 286 = 614.
					if (e.X + this.pane.Size.Width <= this.cal.Size.Width)
					{
						x = e.X;
					}
					else
					{
						x = this.cal.Size.Width - this.pane.Size.Width;
					}
					if (e.Y + this.pane.Size.Height <= this.cal.Size.Height)
					{
						y = e.Y;
					}
					else
					{
						y = this.cal.Size.Height - this.pane.Size.Height;
					}
					this.pane.Location = new Point(x, y);
					this.pane.Visible = true;
				}
				else
				{
					// This uses the same clamping for the smaller 146x50 panew.
					if (e.X + this.panew.Size.Width <= this.cal.Size.Width)
					{
						x = e.X;
					}
					else
					{
						x = this.cal.Size.Width - this.panew.Size.Width;
					}
					if (e.Y + this.panew.Size.Height <= this.cal.Size.Height)
					{
						y = e.Y;
					}
					else
					{
						y = this.cal.Size.Height - this.panew.Size.Height;
					}
					this.panew.Location = new Point(x, y);
					this.panew.Visible = true;
				}
			}
			else
			{
				this.pane.Visible = false;
				this.panew.Visible = false;
			}
		}

		private void cal_DateChanged(object sender, DateRangeEventArgs e)
		{
			this.pane.Visible = false;
			this.panew.Visible = false;
		}

		private void lnknew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.pane.Visible = false;
			this.panew.Visible = false;


			new diasearch(false);
			
			if (functions.Val(functions.pass_value)>0.0)
			{
				// The date is parsed back from lbldnew, which the right-click handler filled in
				// dd-MMM-yyyy form.
				new diaappointment(int.Parse(functions.Val(functions.pass_value).ToString()), functions.conn.get_value("Select Concat(sname, ' ', onames) As patient From patients Where p_id = " + int.Parse(functions.Val(functions.pass_value).ToString())), DateTime.Parse(this.lbldnew.Text));
				
			}
			
			this.Appointments();
		}

		private void lnknew2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.pane.Visible = false;
			this.panew.Visible = false;
			new diasearch(false);
				if (functions.Val(functions.pass_value)>0.0)
			{
				// lbldate holds the same text as lbldnew after a right-click on a date.
				new diaappointment(int.Parse(functions.Val(functions.pass_value).ToString()), functions.conn.get_value("Select Concat(sname, ' ', onames) As patient From patients Where p_id = " + int.Parse(functions.Val(functions.pass_value).ToString())), DateTime.Parse(this.lbldate.Text));
			}
			this.Appointments();
		}
	}
}
