/*
 * Lists three theme choices: Light, Dark and HighContrast.
 */
using System.Windows.Forms;

namespace TALSADEX
{
	public enum AppTheme { Light, Dark, HighContrast }
}
