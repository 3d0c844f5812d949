/*
 * A table layout panel whose background and text colours come from ThemeManager at construction
 * and on each ThemeChanged, until disposal removes the handler.
 */
using System.Windows.Forms;

namespace TALSADEX
{
	public class ELREVAN_TableLayoutPanel : TableLayoutPanel
	{
		public ELREVAN_TableLayoutPanel() : base()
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
			BackColor = ThemeManager.Colors.TableLayoutPanel.BackColor;
			ForeColor = ThemeManager.Colors.TableLayoutPanel.ForeColor;
		}
	}
}
