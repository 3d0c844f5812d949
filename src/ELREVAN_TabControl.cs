/*
 * A tab control that paints its own tab headers in themed colours. OnPaint walks every tab and
 * picks the active or inactive colour set depending on whether the tab is selected. It then hands
 * the rectangle to PaintTab, which fills it, outlines it with an open path and centres the text.
 * Right-to-left layout is handled by mirroring the rectangle, and the font family is pinned to the
 * name given to the constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Drawing.Drawing2D;

namespace TALSADEX
{
	public class ELREVAN_TabControl : TabControl
	{
		/// <summary>
		/// Gaps left at each end of the baseline that PaintTab draws across the control.
		/// </summary>
		private const int PATH_PADDING_LEFT = 2;
		private const int PATH_PADDING_RIGHT = 2;
		/// <summary>
		/// Extra height added to each tab rectangle before painting.
		/// </summary>
		private const int TAB_PADDING_HEIGHT = 2;

		private string _font;

		/// <summary>
		/// Background applied to every tab page on each paint.
		/// </summary>
		public Color TabBackColor { get; set; }

		public Color ActiveTabBackColor { get; set; }
		public Color ActiveTabForeColor { get; set; }
		public Color ActiveTabBorderColor { get; set; }

		public Color InactiveTabBackColor { get; set; }
		public Color InactiveTabForeColor { get; set; }
		public Color InactiveTabBorderColor { get; set; }

		public ELREVAN_TabControl(string fontName) : base()
		{
			// UserPaint routes all drawing through OnPaint, and AllPaintingInWmPaint skips the
			// separate background erase.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			_font = fontName;
			ThemeManager.ThemeChanged += ApplyTheme;
			ApplyTheme();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ThemeManager.ThemeChanged -= ApplyTheme;
			}
			base.Dispose(disposing);
		}

		private void TransformRightToLeftLayout(ref Rectangle tabRect)
		{
			// Mirrors X across the control width: with a Width of 300, a tab at X 10 that is 80
			// wide moves to 300 - 80 - 10 = 210. Applying it twice restores the original X.
			tabRect.X = this.RightToLeftLayout ? this.Width - tabRect.Width - tabRect.X : tabRect.X;
		}

		private void PaintTab(Graphics g, Rectangle tabRect, Color backgroundColor, Color borderColor, string text, Font textFont, Color textColor)
		{
			TransformRightToLeftLayout(ref tabRect);
			// The open path runs along the baseline from the left gap to the tab, up its left
			// side, across the top, down its right side, and on along the baseline to the right
			// gap; the tab's own bottom edge is left undrawn.
			using (var path = new GraphicsPath())
			{
				// Press the lower tab part down so that it looks correctly on the screen
				path.AddLine(PATH_PADDING_LEFT, tabRect.Bottom - 1, tabRect.Left, tabRect.Bottom - 1);
				// Left part
				path.AddLine(tabRect.Left, tabRect.Bottom, tabRect.Left, tabRect.Top);
				// Top part
				path.AddLine(tabRect.Left, tabRect.Top, tabRect.Right, tabRect.Top);
				// Right part
				path.AddLine(tabRect.Right, tabRect.Top, tabRect.Right, tabRect.Bottom);
				// Press the lower tab part down so that it looks correctly on the screen
				path.AddLine(tabRect.Right, tabRect.Bottom - 1, this.Width - PATH_PADDING_RIGHT, tabRect.Bottom - 1);
				// Paint tab background
				using (var brush = new SolidBrush(backgroundColor))
				{
					g.FillRectangle(brush, tabRect);
				}
				// Paint tab outline
				using (var pen = new Pen(borderColor, 1))
				{
					g.DrawPath(pen, path);
				}
			}
			// Undoes the mirroring, so the text is drawn in the rectangle exactly as OnPaint
			// passed it.
			TransformRightToLeftLayout(ref tabRect);
			// Paint tab text
			var textFlags = (this.RightToLeft == RightToLeft.Yes ? TextFormatFlags.RightToLeft : 0)
				| TextFormatFlags.HorizontalCenter
				| TextFormatFlags.SingleLine
				| TextFormatFlags.VerticalCenter;
			// TextRenderer centres a single line of text both ways, right-to-left when the
			// control's RightToLeft is Yes.
			TextRenderer.DrawText(g, text, textFont, tabRect, textColor, textFlags);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Every tab is repainted each time, and SelectedIndex decides which one gets the
			// active colours.
			for (int i = 0; i < this.TabCount; i++)
			{
				// Set the tab background
				this.TabPages[i].BackColor = this.TabBackColor;
				// Get the tab-specific parameters
				var textColor = SelectedIndex == i ? ActiveTabForeColor : InactiveTabForeColor;
				var tabBackgroundColor = SelectedIndex == i ? ActiveTabBackColor : InactiveTabBackColor;
				var tabBorderColor = SelectedIndex == i ? ActiveTabBorderColor : InactiveTabBorderColor;
				// Get each tab's size information
				var tabRect = GetTabRect(i);
				// The extra height also moves the baseline that PaintTab draws two pixels lower,
				// to the new Bottom - 1.
				tabRect.Height += TAB_PADDING_HEIGHT;
				// Paint each tab
				PaintTab(e.Graphics, tabRect, tabBackgroundColor, tabBorderColor, TabPages[i].Text, this.Font, textColor);
			}
		}

		private void ApplyTheme()
		{
			TabBackColor = ThemeManager.Colors.TabControl.TabBackColor;
			ActiveTabBackColor = ThemeManager.Colors.TabControl.ActiveTabBackColor;
			ActiveTabForeColor = ThemeManager.Colors.TabControl.ActiveTabForeColor;
			ActiveTabBorderColor = ThemeManager.Colors.TabControl.ActiveTabBorderColor;
			InactiveTabBackColor = ThemeManager.Colors.TabControl.InactiveTabBackColor;
			InactiveTabForeColor = ThemeManager.Colors.TabControl.InactiveTabForeColor;
			InactiveTabBorderColor = ThemeManager.Colors.TabControl.InactiveTabBorderColor;
		}

		protected override void OnSelected(TabControlEventArgs e)
		{
			base.OnSelected(e);
			// Repaints so the newly selected tab takes the active colours.
			Invalidate();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			// Keeps the size of the new font but forces the family back to the constructor's font
			// name.
			Font = new Font(_font, Font.SizeInPoints);
			base.OnFontChanged(e);
		}
	}
}
