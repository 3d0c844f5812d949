/*
 * A list box that takes its background, text and selection colours from ThemeManager on
 * construction and whenever the theme changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX
{
	public class ELREVAN_ListBox : ListBox
	{
		/// <summary>
		/// Read-only outside the class; only ApplyTheme sets it, together with SelectionForeColor.
		/// </summary>
		public Color SelectionBackColor { get; private set; }

		public Color SelectionForeColor { get; private set; }

		public ELREVAN_ListBox()
			: base()
		{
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

		private void ApplyTheme()
		{
			BackColor = ThemeManager.Colors.ListBox.BackColor;
			ForeColor = ThemeManager.Colors.ListBox.ForeColor;
			SelectionBackColor = ThemeManager.Colors.ListBox.SelectionBackColor;
			SelectionForeColor = ThemeManager.Colors.ListBox.SelectionForeColor;
		}
	}
}
