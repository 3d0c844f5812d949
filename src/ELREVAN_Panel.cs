/*
 * A panel whose background and text colours follow ThemeManager, set at construction and again on
 * each ThemeChanged until disposal removes the handler.
 */
using System.Windows.Forms;

namespace TALSADEX
{
	public class ELREVAN_Panel : Panel
	{
		public ELREVAN_Panel() : base()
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
			BackColor = ThemeManager.Colors.Panel.BackColor;
			ForeColor = ThemeManager.Colors.Panel.ForeColor;
		}
	}
}
