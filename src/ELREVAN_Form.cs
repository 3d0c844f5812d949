/*
 * A themed, double-buffered form that takes its colours from ThemeManager and forwards paint,
 * shown and mouse events to an ELREVAN_TitleBarManager. Each override runs the base handler first
 * and then the title bar's matching handler.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;

namespace TALSADEX
{
	public class ELREVAN_Form : Form
	{
		private ELREVAN_TitleBarManager titleBar;

		public ELREVAN_Form() : base()
		{
			DoubleBuffered = true;
			// The title bar manager receives this form and every forwarded event, so it must exist
			// before the first paint or mouse event arrives.
			titleBar = new ELREVAN_TitleBarManager(this);
			ThemeManager.ThemeChanged += ApplyTheme;
			// The subscription is made before this call, so any ThemeChanged raised while the
			// current theme is applied reaches ApplyTheme.
			ThemeManager.ApplyCurrentTheme();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ThemeManager.ThemeChanged -= ApplyTheme;
			}
			base.Dispose(disposing);
		}

		private void ApplyTheme()
		{
			BackColor = ThemeManager.Colors.Form.BackColor;
			ForeColor = ThemeManager.Colors.Form.ForeColor;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			titleBar.HandlePaint(e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			titleBar.HandleShown(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			titleBar.HandleMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			titleBar.HandleMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			titleBar.HandleMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			titleBar.HandleMouseLeave(e);
		}
	}
}
