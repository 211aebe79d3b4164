using System.Windows.Forms;
using System.Runtime.CompilerServices;


namespace hospital.Shared
{
	internal class MyCalendar : System.Windows.Forms.MonthCalendar
	{
		public event System.Windows.Forms.MouseEventHandler RightClick;
		protected override void WndProc(ref Message m)
		{
			// This message (517, the right button released) is handled here and never passed to
			// the base control. Its WParam holds the keys still down, not the button. Low and
			// high words of LParam give x and y.
			if ((m.Msg == 517)) {
				System.Windows.Forms.MouseEventHandler handler = RightClick;

				if ((handler != null)) {
					System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, (m.LParam.ToInt32() & 65535), (m.LParam.ToInt32() >> 16), 0);
					handler(this, e);
				}

				// Mouse capture is released even when no handler is attached.
				Capture = false;
			}
			else {
				base.WndProc(ref m);
			}
		}
	}
}
