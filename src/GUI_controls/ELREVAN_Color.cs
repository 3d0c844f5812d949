/*
 * Holds two palettes of WinForms colors as public static fields. The first is built from three
 * fixed RGB shades and named colors. The second, prefixed HC_, is a high-contrast set drawn mostly
 * from SystemColors and Control.DefaultForeColor. Nothing in the type picks between the sets or
 * applies them; callers read the fields directly. Several fields are initialized from other
 * fields, so their textual order matters and each such copy is taken once, at type initialization.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX.GUI_controls
{
    /// <summary>
    /// This is only a container for static fields; the empty constructor gives instances no state,
    /// so every value is reached through the type name.
    /// </summary>
    public class ELREVAN_Color
    {
        public ELREVAN_Color()
        {
        }

        /// <summary>
        /// These base shades are private and read only, and the public fields below copy them. They
        /// come first because static initializers run in textual order; a field read before its own
        /// initializer has run would still hold default(Color), which is Color.Empty.
        /// </summary>
        private static readonly Color ColorClassicBlue      = Color.FromArgb(0, 104, 181);
        private static readonly Color ColorClassicBlueShade1  = Color.FromArgb(0, 74, 134);
        private static readonly Color ColorVeryDarkGray       = Color.FromArgb(102, 102, 102);

        #region ELREVAN specific colors 

            /// <summary>
            /// The public fields are not readonly, so any code can reassign them at run time.
            /// Entries are grouped by control and then by state: enabled, disabled, mouse down,
            /// mouse over and selection.
            /// </summary>
            public static Color ButtonEnabledBackColor      = ColorClassicBlue;
            public static Color ButtonEnabledForeColor      = Color.White;
            public static Color ButtonEnabledBorderColor    = ColorClassicBlue;

            public static Color ButtonDisabledBackColor     = Color.LightGray;
            public static Color ButtonDisabledForeColor     = Color.Black;
            public static Color ButtonDisabledBorderColor   = Color.LightGray;

            /// <summary>
            /// Mouse down and mouse over share the darker blue shade, so those two states look
            /// alike on a button. This set has no mouse-over fore or border entry, unlike the HC_
            /// set.
            /// </summary>
            public static Color ButtonMouseDownBackColor    = ColorClassicBlueShade1;
            public static Color ButtonMouseOverBackColor     = ColorClassicBlueShade1;

            public static Color LinkLabelEnabledForeColor   = ColorClassicBlue;
            public static Color LinkLabelEnabledBackColor   = Color.Transparent;

            /// <summary>
            /// This copies the button disabled values at type initialization, giving Black fore and
            /// LightGray back. Color is a struct, so reassigning ButtonDisabledForeColor later
            /// leaves these two fields unchanged.
            /// </summary>
            public static Color LinkLabelDisabledForeColor  = ButtonDisabledForeColor;
            public static Color LinkLabelDisabledBackColor  = ButtonDisabledBackColor;

            public static Color LinkLabelActiveLinkColor    = ColorClassicBlueShade1;
            public static Color LinkLabelDisabledLinkColor  = Color.LightGray;
            public static Color LinkLabelLinkColor          = ColorClassicBlue;
            public static Color LinkLabelVisitedLinkColor   = ColorClassicBlueShade1;


            /// <summary>
            /// Inactive tabs have a transparent back and border, so only their dark gray text marks
            /// them. The active tab gets a white back with a gray border.
            /// </summary>
            public static Color TabControlInactiveBackColor         = Color.Transparent;
            public static Color TabControlInactiveTabBorderColor    = Color.Transparent;
            public static Color TabControlInactiveTextColor         = ColorVeryDarkGray;

            public static Color TabControlActiveTextColor           = Color.Black;
            public static Color TabControlActiveTabBackColor        = Color.White;
            public static Color TabControlActiveTabBorderColor      = Color.Gray;

            public static Color TabBackColor = Color.White;
            public static Color TabForeColor = ColorVeryDarkGray;

            public static Color GroupBoxEnabledBackColor    = Color.White;
            public static Color GroupBoxEnabledForeColor    = ColorClassicBlue;
            public static Color GroupBoxEnabledLineColor    = Color.LightGray;

            /// <summary>
            /// The disabled group box colors equal the enabled ones, so a group box looks the same
            /// in either state; the HC_ group box entries do the same.
            /// </summary>
            public static Color GroupBoxDisabledBackColor   = Color.White;
            public static Color GroupBoxDisabledForeColor   = ColorClassicBlue;
            public static Color GroupBoxDisabledLineColor   = Color.LightGray;

            public static Color LabelBackColor              = Color.White;
            public static Color LabelForeColor              = Color.Black;
            public static Color LabelCaptionForeColor       = ColorClassicBlue;

            public static Color CheckBoxEnabledBackColor    = Color.White;
            public static Color CheckBoxEnabledForeColor    = Color.Black;

            public static Color CheckBoxDisabledBackColor   = Color.White;
            public static Color CheckBoxDisabledForeColor   = Color.LightGray;

            /// <summary>
            /// The panel and table layout panel colors copy the label values, White and Black. They
            /// must stay below the label fields to receive those values rather than Color.Empty.
            /// </summary>
            public static Color TableLayoutPanelBackColor   = LabelBackColor;
            public static Color TableLayoutPanelForeColor   = LabelForeColor;

            public static Color PanelBackColor              = LabelBackColor;
            public static Color PanelForeColor              = LabelForeColor;

            public static Color ComboBoxBackColor               = Color.White;
            public static Color ComboBoxForeColor               = Color.Black;
            public static Color ComboBoxBorderColor             = ColorClassicBlue;
            public static Color ComboBoxSelectionBackColor      = ColorClassicBlue;
            public static Color ComboBoxSelectionForeColor      = Color.White;

            /// <summary>
            /// Unlike the blue border of the enabled state, the disabled combo box border is Black.
            /// </summary>
            public static Color ComboBoxDisabledBackColor       = Color.LightGray;
            public static Color ComboBoxDisabledForeColor       = Color.Black;
            public static Color ComboBoxDisabledBorderColor     = Color.Black;

            public static Color DataGridViewBackColor           = Color.White;
            public static Color DataGridViewForeColor           = Color.Black;
            /// <summary>
            /// GridColor has no HC_ counterpart, and neither does LabelCaptionForeColor, so mapping
            /// one set onto the other by name finds no match for these two.
            /// </summary>
            public static Color DataGridViewGridColor           = Color.WhiteSmoke;
            public static Color DataGridViewNewEventForeColor   = ColorClassicBlue;
            public static Color DataGridViewHeaderBackColor     = Color.WhiteSmoke;
            public static Color DataGridViewHeaderForeColor     = Color.Black;
            public static Color DataGridViewSelectionBackColor  = ColorClassicBlue;
            public static Color DataGridViewSelectionForeColor  = Color.White;

            public static Color ListBoxBackColor                = Color.White;
            public static Color ListBoxForeColor                = Color.Black;
            public static Color ListBoxSelectionBackColor       = ColorClassicBlue;
            public static Color ListBoxSelectionForeColor       = Color.White;

        #endregion

        #region High Contrast

            /// <summary>
            /// This set reads system colors instead of using the fixed shades above. Enabled and
            /// disabled buttons share the ButtonFace back, and only the fore and border colors
            /// change between states.
            /// </summary>
            public static Color HC_ButtonEnabledBackColor       = SystemColors.ButtonFace;
            public static Color HC_ButtonEnabledForeColor       = Control.DefaultForeColor;
            /// <summary>
            /// The border equals the fore color just above it, Control.DefaultForeColor, so the
            /// outline matches the text. The disabled border (GrayText) and the mouse-over border
            /// (Highlight) follow the same pattern.
            /// </summary>
            public static Color HC_ButtonEnabledBorderColor     = HC_ButtonEnabledForeColor;

            public static Color HC_ButtonDisabledBackColor      = SystemColors.ButtonFace;
            public static Color HC_ButtonDisabledForeColor      = SystemColors.GrayText;
            public static Color HC_ButtonDisabledBorderColor    = HC_ButtonDisabledForeColor;

            public static Color HC_ButtonMouseDownBackColor     = SystemColors.ButtonFace;
            /// <summary>
            /// Color.Empty is the unset marker: its IsEmpty is true and it differs from
            /// Color.Transparent. This is the only HC_ field given that value.
            /// </summary>
            public static Color HC_ButtonMouseOverBackColor     = Color.Empty;
            public static Color HC_ButtonMouseOverForeColor     = SystemColors.Highlight;
            public static Color HC_ButtonMouseOverBorderColor   = HC_ButtonMouseOverForeColor;

            public static Color HC_LinkLabelEnabledForeColor    = SystemColors.HotTrack;
            public static Color HC_LinkLabelEnabledBackColor    = SystemColors.Window;

            public static Color HC_LinkLabelDisabledForeColor   = SystemColors.GrayText;
            public static Color HC_LinkLabelDisabledBackColor   = SystemColors.Window;

            /// <summary>
            /// The active link uses WindowText. The link and visited-link colors both copy HotTrack
            /// from the enabled fore color, and the disabled link color copies GrayText.
            /// </summary>
            public static Color HC_LinkLabelActiveLinkColor     = SystemColors.WindowText;
            public static Color HC_LinkLabelDisabledLinkColor   = HC_LinkLabelDisabledForeColor;
            public static Color HC_LinkLabelLinkColor           = HC_LinkLabelEnabledForeColor;
            public static Color HC_LinkLabelVisitedLinkColor    = HC_LinkLabelEnabledForeColor;

            public static Color HC_TabControlActiveTextColor        = SystemColors.ActiveCaptionText;
            public static Color HC_TabControlActiveTabBackColor     = SystemColors.ActiveCaption;
            public static Color HC_TabControlActiveTabBorderColor   = SystemColors.ActiveBorder;

            /// <summary>
            /// Unlike the normal set, inactive tabs here get real back and border colors from the
            /// inactive caption and inactive border system colors, not Transparent.
            /// </summary>
            public static Color HC_TabControlInactiveTextColor      = SystemColors.InactiveCaptionText;
            public static Color HC_TabControlInactiveBackColor      = SystemColors.InactiveCaption;
            public static Color HC_TabControlInactiveTabBorderColor = SystemColors.InactiveBorder;

            public static Color HC_TabBackColor = SystemColors.Window;
            public static Color HC_TabForeColor = SystemColors.WindowText;

            public static Color HC_GroupBoxEnabledBackColor     = SystemColors.Window;
            public static Color HC_GroupBoxEnabledForeColor     = SystemColors.WindowText;
            public static Color HC_GroupBoxEnabledLineColor     = SystemColors.WindowText;

            public static Color HC_GroupBoxDisabledBackColor    = SystemColors.Window;
            public static Color HC_GroupBoxDisabledForeColor    = SystemColors.WindowText;
            public static Color HC_GroupBoxDisabledLineColor    = SystemColors.WindowText;

            public static Color HC_LabelBackColor               = SystemColors.Window;
            public static Color HC_LabelForeColor               = SystemColors.WindowText;

            public static Color HC_CheckBoxEnabledBackColor     = SystemColors.Window;
            public static Color HC_CheckBoxEnabledForeColor     = Control.DefaultForeColor;

            public static Color HC_CheckBoxDisabledBackColor    = SystemColors.Window;
            public static Color HC_CheckBoxDisabledForeColor    = SystemColors.GrayText;

            public static Color HC_PanelBackColor               = HC_LabelBackColor;
            public static Color HC_PanelForeColor               = HC_LabelForeColor;

            public static Color HC_TableLayoutPanelBackColor    = HC_LabelBackColor;
            public static Color HC_TableLayoutPanelForeColor    = HC_LabelForeColor;

            /// <summary>
            /// The combo box back is ButtonFace in both states. When disabled, only the fore and
            /// border colors switch from DefaultForeColor to GrayText.
            /// </summary>
            public static Color HC_ComboBoxBackColor            = SystemColors.ButtonFace;
            public static Color HC_ComboBoxForeColor            = Control.DefaultForeColor;
            public static Color HC_ComboBoxBorderColor          = Control.DefaultForeColor;
            public static Color HC_ComboBoxSelectionBackColor   = SystemColors.Highlight;
            public static Color HC_ComboBoxSelectionForeColor   = SystemColors.HighlightText;

            public static Color HC_ComboBoxDisabledBackColor    = SystemColors.ButtonFace;
            public static Color HC_ComboBoxDisabledForeColor    = SystemColors.GrayText;
            public static Color HC_ComboBoxDisabledBorderColor  = SystemColors.GrayText;

            public static Color HC_DataGridViewBackColor            = SystemColors.Window;
            public static Color HC_DataGridViewForeColor            = SystemColors.WindowText;
            public static Color HC_DataGridViewNewEventForeColor    = SystemColors.HotTrack;
            public static Color HC_DataGridViewHeaderBackColor      = SystemColors.Window;
            public static Color HC_DataGridViewHeaderForeColor      = SystemColors.WindowText;
            /// <summary>
            /// Selections in the combo box, data grid and list box all use the Highlight and
            /// HighlightText pair. This matches how the normal set pairs the blue shade with White
            /// text.
            /// </summary>
            public static Color HC_DataGridViewSelectionBackColor   = SystemColors.Highlight;
            public static Color HC_DataGridViewSelectionForeColor   = SystemColors.HighlightText;

            public static Color HC_ListBoxBackColor                 = SystemColors.Window;
            public static Color HC_ListBoxForeColor                 = SystemColors.WindowText;
            public static Color HC_ListBoxSelectionBackColor        = SystemColors.Highlight;
            public static Color HC_ListBoxSelectionForeColor        = SystemColors.HighlightText;

        #endregion
    }
}
