/*
 * A themed link label that either paints like a normal LinkLabel or, when HasLine is false, paints
 * only its background and plain text in ForeColor. Colours come from ThemeManager at construction
 * and on each theme change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace TALSADEX
{
	public class ELREVAN_LinkLabel : LinkLabel
	{
		[DefaultValue(true)]
		public bool HasLine { get; set; }

		public ELREVAN_LinkLabel()
			: base()
		{
			AutoSize = true;
			Font = new Font("Arial", 12, GraphicsUnit.Pixel);
			TextAlign = ContentAlignment.MiddleLeft;
			HasLine = true;
			// A 1000-character link area makes the whole text the link for any text up to that
			// length.
			LinkArea = new LinkArea(0, 1000);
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

		protected override void OnPaint(PaintEventArgs e)
		{
			// With HasLine set, the base LinkLabel does all the painting.
			if (HasLine)
			{
				base.OnPaint(e);
				return;
			}
			if (e.Graphics == null)
			{
				return;
			}

			// Only the background comes from the base class; the text below is drawn by hand,
			// without link styling.
			base.OnPaintBackground(e);

			var textSize = e.Graphics.MeasureString(Text, Font, MaximumSize.Width);
			var rect = e.ClipRectangle;
			rect.Width = (int)Math.Ceiling(textSize.Width);
			rect.Height = (int)Math.Ceiling(textSize.Height);

			// Right-to-left places the text against the right padding; otherwise it starts at the
			// left padding.
			rect.X = RightToLeft == RightToLeft.Yes
				? Width - Padding.Right - rect.Width
				: Padding.Left;

			// Only MiddleLeft is centred vertically; for example, a Height of 20 and text 14 high
			// give Y = 3. Other alignments keep the clip rectangle's Y.
			if (TextAlign == ContentAlignment.MiddleLeft)
			{
				rect.Y = (Height - rect.Height) / 2;
			}

			using (var brush = new SolidBrush(ForeColor))
			using (var format = this.RightToLeft == RightToLeft.Yes
							? new StringFormat(StringFormatFlags.DirectionRightToLeft)
							: new StringFormat())
			{
				e.Graphics.DrawString(Text, Font, brush, rect, format);
			}
		}

		private void ApplyTheme()
		{
			BackColor = ThemeManager.Colors.LinkLabel.BackColor;
			ForeColor = ThemeManager.Colors.LinkLabel.ForeColor;
			LinkColor = ThemeManager.Colors.LinkLabel.LinkColor;
			ActiveLinkColor = ThemeManager.Colors.LinkLabel.ActiveLinkColor;
		}
	}
}
