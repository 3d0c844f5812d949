/*
 * Builds the three palettes that ThemeManager swaps in. Each call to GetColorsForTheme constructs
 * a new ThemeColors graph from the private colours below. The light and dark palettes use fixed
 * RGB values, while the high contrast palette fills every slot from SystemColors. Every StateColor
 * is given its colours in enabled, disabled, hovered order.
 */
using System.Drawing;
using System.Security.Policy;
using System.Windows.Forms;
using TALSADEX.Properties;

namespace TALSADEX
{
    /// <summary>
    /// Holds no state; all output comes from the three private builders.
    /// </summary>
    public static class ThemePalette
    {
        /// <summary>
        /// Shared RGB values used by both fixed palettes.
        /// </summary>
        private static readonly Color ColorVeryDarkGray = Color.FromArgb(63, 63, 63);
        private static readonly Color ColorAlmostBlack = Color.FromArgb(30, 30, 30);
        private static readonly Color ColorAlmostWhite = Color.FromArgb(241, 241, 241);
        private static readonly Color ColorClassicBlue = Color.FromArgb(0, 84, 174); // Classic Intel DSA Blue
        /// <summary>
        /// Darker blue, used for hovered light-theme buttons.
        /// </summary>
        private static readonly Color ColorClassicBlueShade1 = Color.FromArgb(0, 55, 124);
        /// <summary>
        /// Tint1 supplies the dark theme's enabled button colours, caption text, combo selection
        /// and NewEventColor; Tint2 supplies its hovered buttons.
        /// </summary>
        private static readonly Color ColorClassicBlueTint1 = Color.FromArgb(0, 153, 236);
        private static readonly Color ColorClassicBlueTint2 = Color.FromArgb(108, 196, 245);

        // Main entry point
        public static ThemeColors GetColorsForTheme(AppTheme theme)
        {
            // Any value outside the three handled cases falls back to the light palette rather
            // than throwing.
            switch (theme)
            {
                case AppTheme.Light: return LightTheme();
                case AppTheme.Dark: return DarkTheme();
                case AppTheme.HighContrast: return HighContrastTheme();
                default: return LightTheme();
            }
        }

        /// <summary>
        /// White surfaces with black text, and the base blue for button backgrounds and borders,
        /// selections, captions and links. Hovered buttons darken to the shade and disabled ones
        /// turn light gray. Button text is white when enabled or hovered and black when disabled.
        /// </summary>
        private static ThemeColors LightTheme()
        {
            // LinkLabelColors takes back, fore, link and active-link colours, so links are blue on
            // transparent in every slot. TabControlColors gives white active tabs with black text
            // and border, and transparent inactive tabs with dim gray text. FormColors gives a
            // white strip with black text, a red close button with a white X on hover, and an
            // almost-white border.
            return new ThemeColors(
                button: new ButtonColors(
                    new StateColor(ColorClassicBlue, Color.LightGray, ColorClassicBlueShade1),
                    new StateColor(Color.White, Color.Black, Color.White),
                    new StateColor(ColorClassicBlue, Color.LightGray, ColorClassicBlueShade1),
                    borderSize: 0,
                    cursor: Cursors.Default
                ),
                label: new LabelColors(Color.White, Color.Black, ColorClassicBlue),
                checkBox: new CheckBoxColors(
                    new StateColor(Color.White, Color.White, Color.White),
                    new StateColor(Color.Black, Color.LightGray, Color.Black) // Light gray for disabled overlap border
                ),
                comboBox: new ComboBoxColors(
                    new StateColor(Color.White, Color.LightGray, Color.White), // Light gray for disabled background
                    new StateColor(Color.Black, Color.Black, Color.Black),
                    borderColor: ColorClassicBlue,
                    selectionBackColor: ColorClassicBlue,
                    selectionForeColor: Color.White
                ),
                groupBox: new GroupBoxColors(Color.White, ColorClassicBlue, Color.LightGray), // Light gray for disabled line color
                dataGridView: new DataGridViewColors(
                    backgroundColor: Color.White,
                    gridColor: Color.WhiteSmoke,
                    rowBackColor: Color.White,
                    headerBackColor: Color.WhiteSmoke,
                    headerForeColor: Color.Black,
                    defaultCellBackColor: Color.White,
                    defaultCellSelectionBackColor: ColorClassicBlue,
                    defaultCellSelectionForeColor: Color.White,
                    rowsDefaultBackColor: Color.WhiteSmoke,
                    selectionBackColor: ColorClassicBlue,
                    selectionForeColor: Color.White,
                    newEventColor: ColorClassicBlue, // Classic Intel Blue
                    reviewedEventColor: Color.Black
                ),
                linkLabel: new LinkLabelColors(Color.Transparent, ColorClassicBlue, ColorClassicBlue, ColorClassicBlue),
                tabControl: new TabControlColors(Color.White, Color.White, Color.Black, Color.Black, Color.Transparent, Color.DimGray, Color.Transparent),
                listBox: new ListBoxColors(Color.White, Color.Black, ColorClassicBlue, Color.White),
                panel: new PanelColors(Color.White, Color.Black),
                tableLayoutPanel: new TableLayoutPanelColors(Color.White, Color.Black),
                form: new FormColors(Color.White, Color.Black, Color.Red, Color.White, ColorAlmostWhite),
                toolTip: new ToolTipColors(Color.White, Color.Black, Color.Black),
                menuStrip: new MenuStripColors(ColorAlmostWhite, Color.Black, Color.White),
                intelLogo: new IntelLogoColors(Resources.intel_logo)
            );
        }

        /// <summary>
        /// Almost-black surfaces with almost-white text, and the lighter blue tints for buttons and
        /// accents. Button text stays almost black in every state. Disabled buttons turn dark gray
        /// and disabled combo backgrounds turn dim gray.
        /// </summary>
        private static ThemeColors DarkTheme()
        {
            // The checkbox background is almost black when enabled or hovered but almost white
            // when disabled. Grid selection uses light gray with almost-black text. The close
            // button keeps a red hover background, and the form border is very dark gray. This
            // palette uses the same logo bitmap resource as the high contrast palette.
            return new ThemeColors(
                button: new ButtonColors(
                    new StateColor(ColorClassicBlueTint1, Color.DarkGray, ColorClassicBlueTint2), // Darkened color for disabled background
                    new StateColor(ColorAlmostBlack, ColorAlmostBlack, ColorAlmostBlack),
                    new StateColor(ColorClassicBlueTint1, Color.DarkGray, ColorClassicBlueTint2), // Darkened color for disabled border
                    borderSize: 0,
                    cursor: Cursors.Default
                ),
                label: new LabelColors(ColorAlmostBlack, ColorAlmostWhite, ColorClassicBlueTint1),
                checkBox: new CheckBoxColors(
                    new StateColor(ColorAlmostBlack, ColorAlmostWhite, ColorAlmostBlack),
                    new StateColor(ColorAlmostWhite, Color.Gray, ColorAlmostWhite) // Darker gray for disabled overlap border
                ),
                comboBox: new ComboBoxColors(
                    new StateColor(ColorAlmostBlack, Color.DimGray, ColorAlmostBlack), // DimGray for disabled background
                    new StateColor(ColorAlmostWhite, ColorAlmostWhite, ColorAlmostWhite),
                    borderColor: ColorAlmostWhite,
                    selectionBackColor: ColorClassicBlueTint1,
                    selectionForeColor: ColorAlmostBlack
                ),
                groupBox: new GroupBoxColors(ColorAlmostBlack, ColorAlmostWhite, Color.LightGray), // Lighter gray for disabled line color
                dataGridView: new DataGridViewColors(backgroundColor: ColorAlmostBlack,
                                                            gridColor: Color.DimGray,
                                                            rowBackColor: ColorAlmostBlack,
                                                            headerBackColor: Color.DimGray,
                                                            headerForeColor: ColorAlmostWhite,
                                                            defaultCellBackColor: Color.Black,     // row background
                                                            defaultCellSelectionBackColor: Color.LightGray,
                                                            defaultCellSelectionForeColor: ColorAlmostBlack,
                                                            rowsDefaultBackColor: Color.DimGray,
                                                            selectionBackColor: Color.LightGray,
                                                            selectionForeColor: ColorAlmostBlack,
                                                            newEventColor: ColorClassicBlueTint1,
                                                            reviewedEventColor: ColorAlmostWhite
                                                        ),

                linkLabel: new LinkLabelColors(Color.Transparent, Color.LightGray, Color.LightGray, Color.LightGray),
                tabControl: new TabControlColors(ColorAlmostBlack, ColorAlmostBlack, ColorAlmostWhite, ColorAlmostWhite, Color.DarkGray, Color.Black, ColorAlmostWhite),
                listBox: new ListBoxColors(ColorAlmostBlack, ColorAlmostWhite, Color.DarkGray, Color.Black),
                panel: new PanelColors(ColorAlmostBlack, ColorAlmostWhite),
                tableLayoutPanel: new TableLayoutPanelColors(ColorAlmostBlack, ColorAlmostWhite),
                form: new FormColors(ColorAlmostBlack, ColorAlmostWhite, Color.Red, ColorAlmostWhite, ColorVeryDarkGray),
                toolTip: new ToolTipColors(ColorAlmostBlack, ColorAlmostWhite, ColorAlmostWhite),
                menuStrip: new MenuStripColors(ColorAlmostBlack, ColorAlmostWhite, ColorVeryDarkGray),
                intelLogo: new IntelLogoColors(Resources.intel_logo_high_contrast)
            );
        }

        /// <summary>
        /// Fills every colour slot from SystemColors, so the look follows the system colour
        /// settings. Buttons get a 2-pixel border and a hand cursor. Their background is ButtonFace
        /// in every state, while text and border turn GrayText when disabled and Highlight when
        /// hovered.
        /// </summary>
        private static ThemeColors HighContrastTheme()
        {
            // Tabs use the active and inactive caption and border colours, links use HotTrack, and
            // the close button hovers with Highlight behind HighlightText. Tooltips use ButtonFace
            // with ControlText text and border.
            return new ThemeColors(
                button: new ButtonColors(
                    new StateColor(SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace),
                    new StateColor(SystemColors.ControlText, SystemColors.GrayText, SystemColors.Highlight),
                    new StateColor(SystemColors.ControlText, SystemColors.GrayText, SystemColors.Highlight),
                    2,
                    Cursors.Hand
                ),
                label: new LabelColors(SystemColors.Window, SystemColors.WindowText, SystemColors.WindowText),
                checkBox: new CheckBoxColors(
                    new StateColor(SystemColors.Window, SystemColors.Window, SystemColors.Window),
                    new StateColor(SystemColors.ControlText, SystemColors.GrayText, SystemColors.ControlText)
                ),
                comboBox: new ComboBoxColors(
                    new StateColor(SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace),
                    new StateColor(SystemColors.ControlText, SystemColors.GrayText, SystemColors.ControlText), // Gray label for disabled state
                    borderColor: SystemColors.ControlText,
                    selectionBackColor: SystemColors.Highlight,
                    selectionForeColor: SystemColors.HighlightText
                ),
                groupBox: new GroupBoxColors(SystemColors.Window, SystemColors.WindowText, SystemColors.WindowText),
                dataGridView: new DataGridViewColors(
                    backgroundColor: SystemColors.Window,
                    gridColor: SystemColors.WindowText,
                    rowBackColor: SystemColors.Window,
                    headerBackColor: SystemColors.Window,
                    headerForeColor: SystemColors.WindowText,
                    defaultCellBackColor: SystemColors.Window,
                    defaultCellSelectionBackColor: SystemColors.Highlight,
                    defaultCellSelectionForeColor: SystemColors.HighlightText,
                    rowsDefaultBackColor: SystemColors.Window,
                    selectionBackColor: SystemColors.Highlight,
                    selectionForeColor: SystemColors.HighlightText,
                    newEventColor: SystemColors.HotTrack, // high-contrast HotTrack blue
                    reviewedEventColor: SystemColors.WindowText
                ),
                linkLabel: new LinkLabelColors(Color.Transparent, SystemColors.HotTrack, SystemColors.HotTrack, SystemColors.HotTrack),
                tabControl: new TabControlColors(SystemColors.Window, SystemColors.ActiveCaption, SystemColors.ActiveCaptionText, SystemColors.ActiveBorder, SystemColors.InactiveCaption, SystemColors.InactiveCaptionText, SystemColors.InactiveBorder),
                listBox: new ListBoxColors(SystemColors.Window, SystemColors.WindowText, SystemColors.Highlight, SystemColors.HighlightText),
                panel: new PanelColors(SystemColors.Window, SystemColors.WindowText),
                tableLayoutPanel: new TableLayoutPanelColors(SystemColors.Window, SystemColors.WindowText),
                form: new FormColors(SystemColors.Window, SystemColors.WindowText, SystemColors.Highlight, SystemColors.HighlightText, SystemColors.ControlText),
                toolTip: new ToolTipColors(SystemColors.ButtonFace, SystemColors.ControlText, SystemColors.ControlText),
                menuStrip: new MenuStripColors(SystemColors.Window, SystemColors.ControlText, SystemColors.Highlight),
                intelLogo: new IntelLogoColors(Resources.intel_logo_high_contrast)
            );
        }
    }
}
