using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX
{
	public class ELREVAN_Label : Label
	{
		public ELREVAN_Label()
			: base()
		{
			AutoSize = true;
			Font = new Font("Arial", 12, GraphicsUnit.Pixel);
			UseCompatibleTextRendering = true;
			TextAlign = ContentAlignment.MiddleLeft;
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

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			ApplyTheme();
		}

		private void ApplyTheme()
		{
			BackColor = ThemeManager.Colors.Label.BackColor;
			ForeColor = ThemeManager.Colors.Label.ForeColor;
			// Bold labels are treated as captions and get their own colour, chosen again whenever
			// the theme or the font changes.
			if (Font.Bold)
			{
				// Caption text color
				ForeColor = ThemeManager.Colors.Label.CaptionForeColor;
			}
		}
	}
}
