using hospital.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace hospital.Dialogs
{
	public partial class diacalendar : Form
	{
		private IContainer components = null;

		private ContextMenuStrip cs1;

		private ToolStripMenuItem viewDetailsToolStripMenuItem;

		private ToolStripMenuItem setAppointmentToolStripMenuItem;

		private ToolStripMenuItem cancelAppointmentToolStripMenuItem;

		private Panel pandet;

		private Label label1;

		private MyCalendar cal;

		private Label lbldate;

		private RichTextBox txtnotes;

		private Panel pane;

		private Panel panew;

		private LinkLabel lnknew;

		private Label lbldnew;

		private LinkLabel lnknew2;

		private Panel panel1;

		private DataTable dt;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(diacalendar));
			this.cs1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.viewDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setAppointmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cancelAppointmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pandet = new System.Windows.Forms.Panel();
			this.txtnotes = new System.Windows.Forms.RichTextBox();
			this.lbldate = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pane = new System.Windows.Forms.Panel();
			this.panew = new System.Windows.Forms.Panel();
			this.lnknew = new System.Windows.Forms.LinkLabel();
			this.lbldnew = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lnknew2 = new System.Windows.Forms.LinkLabel();
			this.cal = new hospital.Shared.MyCalendar();
			this.cs1.SuspendLayout();
			this.pandet.SuspendLayout();
			this.pane.SuspendLayout();
			this.panew.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.cs1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.viewDetailsToolStripMenuItem,
				this.setAppointmentToolStripMenuItem,
				this.cancelAppointmentToolStripMenuItem
			});
			this.cs1.Name = "contextMenuStrip1";
			this.cs1.Size = new System.Drawing.Size(185, 70);
			this.viewDetailsToolStripMenuItem.Name = "viewDetailsToolStripMenuItem";
			this.viewDetailsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.viewDetailsToolStripMenuItem.Text = "View details";
			this.setAppointmentToolStripMenuItem.Name = "setAppointmentToolStripMenuItem";
			this.setAppointmentToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.setAppointmentToolStripMenuItem.Text = "Set Appointment";
			this.cancelAppointmentToolStripMenuItem.Name = "cancelAppointmentToolStripMenuItem";
			this.cancelAppointmentToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.cancelAppointmentToolStripMenuItem.Text = "Cancel Appointment";
			this.pandet.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.pandet.BackColor = System.Drawing.Color.Beige;
			this.pandet.Controls.Add(this.lnknew2);
			this.pandet.Controls.Add(this.txtnotes);
			this.pandet.Controls.Add(this.lbldate);
			this.pandet.Controls.Add(this.label1);
			this.pandet.Location = new System.Drawing.Point(4, 4);
			this.pandet.Name = "pandet";
			this.pandet.Size = new System.Drawing.Size(278, 206);
			this.pandet.TabIndex = 2;
			this.txtnotes.BackColor = System.Drawing.Color.Beige;
			this.txtnotes.Font = new System.Drawing.Font("Cambria", 11f);
			this.txtnotes.Location = new System.Drawing.Point(3, 41);
			this.txtnotes.Name = "txtnotes";
			this.txtnotes.ReadOnly = true;
			this.txtnotes.Size = new System.Drawing.Size(272, 162);
			this.txtnotes.TabIndex = 2;
			this.txtnotes.Text = "";
			this.lbldate.Font = new System.Drawing.Font("Cambria", 11.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.lbldate.Location = new System.Drawing.Point(41, 7);
			this.lbldate.Name = "lbldate";
			this.lbldate.Size = new System.Drawing.Size(205, 17);
			this.lbldate.TabIndex = 1;
			this.lbldate.Text = "label2";
			this.lbldate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Image = (System.Drawing.Image)componentResourceManager.GetObject("label1.Image");
			this.label1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.label1.Location = new System.Drawing.Point(3, 1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 30);
			this.label1.TabIndex = 0;
			this.pane.BackColor = System.Drawing.Color.DarkKhaki;
			this.pane.Controls.Add(this.pandet);
			this.pane.Location = new System.Drawing.Point(542, 114);
			this.pane.Name = "pane";
			this.pane.Size = new System.Drawing.Size(286, 214);
			this.pane.TabIndex = 4;
			this.pane.Visible = false;
			this.panew.BackColor = System.Drawing.Color.DarkKhaki;
			this.panew.Controls.Add(this.panel1);
			this.panew.Location = new System.Drawing.Point(205, 82);
			this.panew.Name = "panew";
			this.panew.Size = new System.Drawing.Size(146, 50);
			this.panew.TabIndex = 5;
			this.panew.Visible = false;
			this.lnknew.AutoSize = true;
			this.lnknew.Font = new System.Drawing.Font("Cambria", 11f);
			this.lnknew.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnknew.Location = new System.Drawing.Point(3, 21);
			this.lnknew.Name = "lnknew";
			this.lnknew.Size = new System.Drawing.Size(119, 17);
			this.lnknew.TabIndex = 3;
			this.lnknew.TabStop = true;
			this.lnknew.Text = "Set appointment...";
			this.lnknew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnknew_LinkClicked);
			this.lbldnew.Font = new System.Drawing.Font("Cambria", 11.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.lbldnew.Location = new System.Drawing.Point(3, 4);
			this.lbldnew.Name = "lbldnew";
			this.lbldnew.Size = new System.Drawing.Size(135, 17);
			this.lbldnew.TabIndex = 2;
			this.lbldnew.Text = "label2";
			this.panel1.BackColor = System.Drawing.Color.Beige;
			this.panel1.Controls.Add(this.lnknew);
			this.panel1.Controls.Add(this.lbldnew);
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(138, 43);
			this.panel1.TabIndex = 6;
			this.lnknew2.AutoSize = true;
			this.lnknew2.Font = new System.Drawing.Font("Cambria", 9f);
			this.lnknew2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnknew2.Location = new System.Drawing.Point(169, 24);
			this.lnknew2.Name = "lnknew2";
			this.lnknew2.Size = new System.Drawing.Size(106, 14);
			this.lnknew2.TabIndex = 4;
			this.lnknew2.TabStop = true;
			this.lnknew2.Text = "New appointment...";
			this.lnknew2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnknew2_LinkClicked);
			this.cal.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.cal.CalendarDimensions = new System.Drawing.Size(4, 3);
			this.cal.Font = new System.Drawing.Font("Cambria", 9.75f);
			this.cal.Location = new System.Drawing.Point(4, 3);
			this.cal.Name = "cal";
			this.cal.TabIndex = 3;
			this.cal.RightClick += new System.Windows.Forms.MouseEventHandler(this.cal_RightClick);
			this.cal.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.cal_DateChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Beige;
			base.ClientSize = new System.Drawing.Size(929, 467);
			base.Controls.Add(this.panew);
			base.Controls.Add(this.pane);
			base.Controls.Add(this.cal);
			base.Icon = ((System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon"));
			base.MaximizeBox = false;
			base.MaximumSize = new System.Drawing.Size(945, 505);
			base.MinimizeBox = false;
			base.MinimumSize = new System.Drawing.Size(945, 505);
			base.Name = "diacalendar";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Appointments :: Calendar View";
			base.Load += new System.EventHandler(this.diacalendar_Load);
			this.cs1.ResumeLayout(false);
			this.pandet.ResumeLayout(false);
			this.pandet.PerformLayout();
			this.pane.ResumeLayout(false);
			this.panew.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
