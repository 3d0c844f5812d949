/*
 * Defines immutable colour sets, one for each kind of WinForms control, and gathers them into a
 * ThemeColors object that the palette builds and ThemeManager.Colors exposes. It also defines a
 * title bar painter that reads those colours at paint time. StateColor resolves a colour from
 * enabled and hover flags, so sets that vary by state hold StateColor values and the rest hold
 * plain Colors. ELREVAN_TitleBarManager keeps per-form state (drag anchor, close rectangle, hover
 * flag) shared by its paint and mouse handlers. The close rectangle is recomputed only in
 * HandlePaint, so hit tests use whatever the last paint computed.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using TALSADEX.Properties;

namespace TALSADEX
{
    /// <summary>
    /// Bundles one colour set per control kind; every property is get-only and set once in the
    /// constructor, so switching themes means building a new ThemeColors rather than editing this
    /// one.
    /// </summary>
    public class ThemeColors
    {
        public ButtonColors Button { get; }
        public LabelColors Label { get; }
        public CheckBoxColors CheckBox { get; }
        public ComboBoxColors ComboBox { get; }
        public GroupBoxColors GroupBox { get; }
        public DataGridViewColors DataGridView { get; }
        public LinkLabelColors LinkLabel { get; }
        public TabControlColors TabControl { get; }
        public ListBoxColors ListBox { get; }
        public PanelColors Panel { get; }
        public TableLayoutPanelColors TableLayoutPanel { get; }
        public FormColors Form { get; }
        public ToolTipColors ToolTip { get; }
        public MenuStripColors MenuStrip { get; }
        public IntelLogoColors IntelLogo { get; }

        /// <summary>
        /// Stores each argument unchanged with no null checks, so a null set only fails later when
        /// a consumer dereferences it. The palette passes arguments by name, so parameter order
        /// matters only to positional callers.
        /// </summary>
        public ThemeColors(
            ButtonColors button,
            LabelColors label,
            CheckBoxColors checkBox,
            ComboBoxColors comboBox,
            GroupBoxColors groupBox,
            DataGridViewColors dataGridView,
            LinkLabelColors linkLabel,
            TabControlColors tabControl,
            ListBoxColors listBox,
            PanelColors panel,
            TableLayoutPanelColors tableLayoutPanel,
            FormColors form,
            ToolTipColors toolTip,
            MenuStripColors menuStrip,
            IntelLogoColors intelLogo)
        {
            Button = button;
            Label = label;
            CheckBox = checkBox;
            ComboBox = comboBox;
            GroupBox = groupBox;
            DataGridView = dataGridView;
            LinkLabel = linkLabel;
            TabControl = tabControl;
            ListBox = listBox;
            Panel = panel;
            TableLayoutPanel = tableLayoutPanel;
            Form = form;
            ToolTip = toolTip;
            IntelLogo = intelLogo;
            MenuStrip = menuStrip;
        }

    }
    /// <summary>
    /// Holds three alternative colours for one visual property; Get picks one at use time.
    /// </summary>
    public class StateColor
    {
        public Color Enabled { get; }
        public Color Disabled { get; }
        public Color Hovered { get; }

        public StateColor(Color enabled, Color disabled, Color hovered)
        {
            Enabled = enabled;
            Disabled = disabled;
            Hovered = hovered;
        }

        /// <summary>
        /// Hover takes priority over enabled because the checks run hovered first, then enabled,
        /// then fall back to Disabled. {Enabled=false, Hovered=true} returns Hovered, {true, false}
        /// returns Enabled, and {false, false} returns Disabled.
        /// </summary>
        public Color Get(State state)
        {
            if (state.Hovered) return Hovered;
            if (state.Enabled) return Enabled;
            return Disabled;
        }

        /// <summary>
        /// A mutable struct passed by value, so Get works on a copy; its default value has both
        /// flags false, which selects Disabled.
        /// </summary>
        public struct State
        {
            public bool Enabled;
            public bool Hovered;
        }
    }

    /// <summary>
    /// Back, fore and border colours each vary by state, while BorderSize and Cursor stay fixed for
    /// the whole theme.
    /// </summary>
    public class ButtonColors
    {
        public StateColor BackColor { get; }
        public StateColor ForeColor { get; }
        public StateColor BorderColor { get; }
        /// <summary>
        /// Stored as given; the palette passes 0 for the light and dark themes and 2 for high
        /// contrast.
        /// </summary>
        public int BorderSize { get; }
        public Cursor Cursor { get; }

        public ButtonColors(StateColor backColor,
            StateColor foreColor,
            StateColor borderColor,
            int borderSize,
            Cursor cursor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            BorderColor = borderColor;
            BorderSize = borderSize;
            Cursor = cursor;
        }
    }

    /// <summary>
    /// Label colours do not vary by state; CaptionForeColor is a third text colour kept apart from
    /// ForeColor.
    /// </summary>
    public class LabelColors
    {
        public Color BackColor { get; }
        public Color ForeColor { get; }
        public Color CaptionForeColor { get; }

        public LabelColors(Color backColor,
            Color foreColor,
            Color captionForeColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            CaptionForeColor = captionForeColor;
        }
    }

    public class CheckBoxColors
    {
        public StateColor BackColor { get; }
        public StateColor ForeColor { get; }

        public CheckBoxColors(StateColor backColor,
            StateColor foreColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
        }
    }

    /// <summary>
    /// Back and fore colours follow state, while the border and selected-item colours stay the same
    /// whether the control is enabled or hovered.
    /// </summary>
    public class ComboBoxColors
    {
        public StateColor BackColor { get; }
        public StateColor ForeColor { get; }
        public Color BorderColor { get; }
        public Color SelectionBackColor { get; }
        public Color SelectionForeColor { get; }

        public ComboBoxColors(StateColor backColor,
            StateColor foreColor,
            Color borderColor,
            Color selectionBackColor,
            Color selectionForeColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            BorderColor = borderColor;
            SelectionBackColor = selectionBackColor;
            SelectionForeColor = selectionForeColor;
        }
    }

    public class GroupBoxColors
    {
        public Color BackColor { get; }
        public Color ForeColor { get; }
        public Color LineColor { get; }

        public GroupBoxColors(Color backColor,
            Color foreColor,
            Color lineColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            LineColor = lineColor;
        }
    }

    /// <summary>
    /// Thirteen fixed colours for a grid, none of them state-dependent. NewEventColor and
    /// ReviewedEventColor are held apart from the cell and selection colours, so consumers can
    /// apply them separately.
    /// </summary>
    public class DataGridViewColors
    {
        public Color BackgroundColor { get; }
        public Color GridColor { get; }
        public Color RowBackColor { get; }
        public Color HeaderBackColor { get; }
        public Color HeaderForeColor { get; }
        public Color DefaultCellBackColor { get; }
        public Color DefaultCellSelectionBackColor { get; }
        public Color DefaultCellSelectionForeColor { get; }
        public Color RowsDefaultBackColor { get; }
        public Color SelectionBackColor { get; }
        public Color SelectionForeColor { get; }
        public Color NewEventColor { get; }
        public Color ReviewedEventColor { get; }

        public DataGridViewColors(Color backgroundColor,
            Color gridColor,
            Color rowBackColor,
            Color headerBackColor,
            Color headerForeColor,
            Color defaultCellBackColor,
            Color defaultCellSelectionBackColor,
            Color defaultCellSelectionForeColor,
            Color rowsDefaultBackColor,
            Color selectionBackColor,
            Color selectionForeColor,
            Color newEventColor,
            Color reviewedEventColor)
        {
            BackgroundColor = backgroundColor;
            GridColor = gridColor;
            RowBackColor = rowBackColor;
            HeaderBackColor = headerBackColor;
            HeaderForeColor = headerForeColor;
            DefaultCellBackColor = defaultCellBackColor;
            DefaultCellSelectionBackColor = defaultCellSelectionBackColor;
            DefaultCellSelectionForeColor = defaultCellSelectionForeColor;
            RowsDefaultBackColor = rowsDefaultBackColor;
            SelectionBackColor = selectionBackColor;
            SelectionForeColor = selectionForeColor;
            NewEventColor = newEventColor;
            ReviewedEventColor = reviewedEventColor;
        }
    }

    public class LinkLabelColors
    {
        public Color BackColor { get; }
        public Color ForeColor { get; }
        public Color ActiveLinkColor { get; }
        public Color LinkColor { get; }

        /// <summary>
        /// linkColor comes before activeLinkColor here, the reverse of the property order, so
        /// positional callers must follow this parameter list.
        /// </summary>
        public LinkLabelColors(Color backColor,
            Color foreColor,
            Color linkColor,
            Color activeLinkColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            LinkColor = linkColor;
            ActiveLinkColor = activeLinkColor;
        }
    }

    /// <summary>
    /// Separate back, fore and border colours for the active tab and for inactive tabs, plus
    /// TabBackColor; the parameters follow the property order.
    /// </summary>
    public class TabControlColors
    {
        public Color TabBackColor { get; }
        public Color ActiveTabBackColor { get; }
        public Color ActiveTabForeColor { get; }
        public Color ActiveTabBorderColor { get; }
        public Color InactiveTabBackColor { get; }
        public Color InactiveTabForeColor { get; }
        public Color InactiveTabBorderColor { get; }

        public TabControlColors(Color tabBackColor,
            Color activeTabBackColor,
            Color activeTabForeColor,
            Color activeTabBorderColor,
            Color inactiveTabBackColor,
            Color inactiveTabForeColor,
            Color inactiveTabBorderColor)
        {
            TabBackColor = tabBackColor;
            ActiveTabBackColor = activeTabBackColor;
            ActiveTabForeColor = activeTabForeColor;
            ActiveTabBorderColor = activeTabBorderColor;
            InactiveTabBackColor = inactiveTabBackColor;
            InactiveTabForeColor = inactiveTabForeColor;
            InactiveTabBorderColor = inactiveTabBorderColor;
        }
    }

    public class ListBoxColors
    {
        public Color BackColor { get; }
        public Color ForeColor { get; }
        public Color SelectionBackColor { get; }
        public Color SelectionForeColor { get; }

        public ListBoxColors(Color backColor,
            Color foreColor,
            Color selectionBackColor,
            Color selectionForeColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            SelectionBackColor = selectionBackColor;
            SelectionForeColor = selectionForeColor;
        }
    }

    public class PanelColors
    {
        public Color BackColor { get; }
        public Color ForeColor { get; }

        public PanelColors(Color backColor,
            Color foreColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
        }
    }

    public class TableLayoutPanelColors
    {
        public Color BackColor { get; }
        public Color ForeColor { get; }

        public TableLayoutPanelColors(Color backColor,
            Color foreColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
        }
    }

    /// <summary>
    /// The title bar manager reads these colours. BackColor fills the strip and the resting close
    /// button, and ForeColor draws the title and the X. The CloseHover pair replaces both on the
    /// close button while it is hovered, and BorderColor outlines the form.
    /// </summary>
    public class FormColors
    {
        public Color BackColor { get; }
        public Color ForeColor { get; }
        public Color CloseHoverBackColor { get; }
        public Color CloseHoverForeColor { get; }
        public Color BorderColor { get; }

        public FormColors(Color backColor,
            Color foreColor,
            Color closeHoverBackColor,
            Color closeHoverForeColor,
            Color borderColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            CloseHoverBackColor = closeHoverBackColor;
            CloseHoverForeColor = closeHoverForeColor;
            BorderColor = borderColor;
        }
    }

    public class ToolTipColors
    {
        public Color BackColor { get; }
        public Color ForeColor { get; }
        public Color BorderColor { get; }

        public ToolTipColors(Color backColor,
            Color foreColor,
            Color borderColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            BorderColor = borderColor;
        }
    }

    public class MenuStripColors
    {
        public Color BackColor { get; }
        public Color ForeColor { get; }
        public Color SelectionBackColor { get; }

        public MenuStripColors(Color backColor,
            Color foreColor,
            Color selectionBackColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            SelectionBackColor = selectionBackColor;
        }
    }

    /// <summary>
    /// Carries a bitmap instead of a colour so the logo can change with the theme; the reference is
    /// stored as given.
    /// </summary>
    public class IntelLogoColors
    {
        public Bitmap IntelLogo { get; }

        public IntelLogoColors(Bitmap intelLogo)
        {
            IntelLogo = intelLogo;
        }
    }

    /// <summary>
    /// Paints a custom title strip and border on a borderless form and turns mouse input into drag
    /// and close actions. Nothing here subscribes to events itself, so the form must forward its
    /// Shown, Paint, MouseDown, MouseMove, MouseUp and MouseLeave events to the matching Handle
    /// methods.
    /// </summary>
    public class ELREVAN_TitleBarManager
    {
        private readonly Form form;
        private bool isDragging = false;
        private Point dragStart;
        /// <summary>
        /// Written only by HandlePaint and read by the mouse handlers. Before the first paint it is
        /// the empty rectangle, so no point falls inside it and no click can close the form.
        /// </summary>
        private Rectangle closeButtonBounds;
        private bool isCloseHover = false;
        // Layout constants
        private int closeButtonWidth = 40;
        /// <summary>
        /// All layout values are in pixels: a close button 40 wide, a 32-high strip, and a 10-pixel
        /// title inset.
        /// </summary>
        private int titleBarHeight = 32;
        /// <summary>
        /// The X reaches 5 pixels each way from the button centre, so it fills a 10 by 10 square.
        /// </summary>
        private int halfXSize = 5; // half the X size for the close button
        private int borderWidth = 1;
        private int titleTextPadding = 10; // padding for the title text

        /// <summary>
        /// Overwrites any existing Padding so that docked child controls leave the 32-pixel strip
        /// and the 1-pixel edges uncovered.
        /// </summary>
        public ELREVAN_TitleBarManager(Form form)
        {
            this.form = form;

            // Reserve title bar + 1px on other edges.
            form.Padding = new Padding(borderWidth, titleBarHeight, borderWidth, borderWidth);
        }

        /// <summary>
        /// Mirroring applies only when RightToLeft is Yes and RightToLeftLayout is also on; either
        /// setting alone leaves coordinates as they are.
        /// </summary>
        private bool IsRightToLeftLayout()
        {
            return form.RightToLeft == RightToLeft.Yes && form.RightToLeftLayout;
        }

        /// <summary>
        /// Measures x from the right edge so that mouse points share the close rectangle's mirrored
        /// space. With Width 800, a click at x 780 becomes x 20, which falls inside the 0..40
        /// rectangle used in mirrored layout.
        /// </summary>
        private Point NormalizePointForRightToLeftLayout(Point point)
        {
            if (!IsRightToLeftLayout())
            {
                return point;
            }

            return new Point(form.Width - point.X, point.Y);
        }

        /// <summary>
        /// With a left-to-right layout and Width 800 this gives (760, 0, 40, 32). In mirrored
        /// layout the rectangle sits at x 0, and the paint transform flips it on screen.
        /// </summary>
        private Rectangle GetCloseButtonBounds()
        {
            if (IsRightToLeftLayout())
            {
                return new Rectangle(0, 0, closeButtonWidth, titleBarHeight);
            }

            return new Rectangle(form.Width - closeButtonWidth, 0, closeButtonWidth, titleBarHeight);
        }

        /// <summary>
        /// With a left-to-right layout and Width 800 this gives x 10 and width 800 - 40 - 10 = 750,
        /// so the text area ends at 760, where the close button begins.
        /// </summary>
        private Rectangle GetTitleBounds()
        {
            if (IsRightToLeftLayout())
            {
                return new Rectangle(closeButtonWidth, 0, form.Width - closeButtonWidth - titleTextPadding, titleBarHeight);
            }

            return new Rectangle(titleTextPadding, 0, form.Width - closeButtonWidth - titleTextPadding, titleBarHeight);
        }

        /// <summary>
        /// Drops the system frame once the form is shown. From then on the painted strip and border
        /// are the only window chrome, and Width matches the client width that all these rectangles
        /// use.
        /// </summary>
        public void HandleShown(System.EventArgs e)
        {
            form.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Draws in order: strip background, title text, close button background, the X, and the
        /// border last so that it overlays the strip edges. Colours come from ThemeManager.Colors
        /// on every paint, so a theme swap appears at the next repaint.
        /// </summary>
        public void HandlePaint(PaintEventArgs e)
        {
            // Any exception below is swallowed by the catch, leaving the rest of that frame
            // unpainted, with nothing logged.
            try
            {
                var g = e.Graphics;

                // Flips all later drawing horizontally for this Graphics only, so the rectangles
                // below land mirrored on screen.
                if (IsRightToLeftLayout())
                {
                    g.TranslateTransform(form.Width - 1, 0);
                    g.ScaleTransform(-1, 1);
                }

                // Refreshing the cache here keeps hit tests in step with the form's width after a
                // resize, once a repaint has run.
                closeButtonBounds = GetCloseButtonBounds();
                // Title bar background (client-area top strip).
                using (Brush titleBrush = new SolidBrush(ThemeManager.Colors.Form.BackColor))
                {
                    g.FillRectangle(titleBrush, 0, 0, form.Width, titleBarHeight);
                }

                using (Brush textBrush = new SolidBrush(ThemeManager.Colors.Form.ForeColor))
                {
                    var titleBounds = GetTitleBounds();

                    using (var sf = new StringFormat())
                    {
                        // With DirectionRightToLeft set, Near aligns the text to the right end of
                        // titleBounds.
                        sf.LineAlignment = StringAlignment.Center;
                        if (IsRightToLeftLayout())
                        {
                            sf.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                        }
                        sf.Alignment = StringAlignment.Near;
                        g.DrawString(form.Text, form.Font, textBrush, titleBounds, sf);
                    }
                }

                // Close button background
                using (Brush closeBrush = new SolidBrush(isCloseHover ? ThemeManager.Colors.Form.CloseHoverBackColor : ThemeManager.Colors.Form.BackColor))
                {
                    // The flag set in HandleMouseMove picks the hover colour; otherwise the button
                    // matches the strip.
                    g.FillRectangle(closeBrush, closeButtonBounds);
                }

                // Draw the X for the close button
                float cx = closeButtonBounds.Left + closeButtonWidth / 2f;
                // With Left 760, cx is 780 and cy is 16, so the lines run from (775,11) to
                // (785,21) and from (775,21) to (785,11).
                float cy = titleBarHeight / 2f;
                // Draw X
                PointF center = new PointF(cx, cy);
                PointF xTopLeft = new PointF(center.X - halfXSize, center.Y - halfXSize);
                PointF xBottomLeft = new PointF(center.X - halfXSize, center.Y + halfXSize);
                PointF xTopRight = new PointF(center.X + halfXSize, center.Y - halfXSize);
                PointF xBottomRight = new PointF(center.X + halfXSize, center.Y + halfXSize);

                using (Pen xPen = new Pen(isCloseHover ? ThemeManager.Colors.Form.CloseHoverForeColor : ThemeManager.Colors.Form.ForeColor, 1))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.DrawLine(xPen, xTopLeft, xBottomRight);
                    g.DrawLine(xPen, xBottomLeft, xTopRight);
                }

                // Border
                Color borderColor = ThemeManager.Colors.Form.BorderColor;
                // A pen rectangle covers width+1 by height+1 pixels, so subtracting the border
                // width keeps the outline on the form. An 800 by 600 form is outlined over pixels
                // 0..799 and 0..599.
                Rectangle borderRect = new Rectangle(0, 0, form.Width - borderWidth, form.Height - borderWidth);
                using (Pen borderPen = new Pen(borderColor, borderWidth))
                {
                    g.DrawRectangle(borderPen, borderRect);
                }
            }
            catch
            {
                // Ignore exceptions quietly
            }
        }

        /// <summary>
        /// The close test runs first and returns, so pressing the close button never starts a drag.
        /// Other presses inside the 32-pixel strip record the anchor; presses below the strip do
        /// nothing.
        /// </summary>
        public void HandleMouseDown(MouseEventArgs e)
        {
            Point mousePoint = NormalizePointForRightToLeftLayout(e.Location);

            if (closeButtonBounds.Contains(mousePoint))
            {
                form.Close();
                return;
            }

            if (mousePoint.Y < titleBarHeight)
            {
                isDragging = true;
                dragStart = mousePoint;
            }
        }

        /// <summary>
        /// Moves the form by the pointer's offset from the anchor. Because the form follows the
        /// pointer, the next client location comes back near the anchor. For example, anchor
        /// (100,10) with pointer (105,12) shifts the form by (5,2).
        /// </summary>
        public void HandleMouseMove(MouseEventArgs e)
        {
            Point mousePoint = NormalizePointForRightToLeftLayout(e.Location);

            if (isDragging)
            {
                form.Left += mousePoint.X - dragStart.X;
                form.Top += mousePoint.Y - dragStart.Y;
            }

            // Only invalidate if hover state changed
            bool old = isCloseHover;
            // Recomputed on every move, drags included, against the rectangle cached by the last
            // paint.
            isCloseHover = closeButtonBounds.Contains(mousePoint);

            if (isCloseHover != old)
            {
                form.Invalidate();
            }
        }

        public void HandleMouseUp(MouseEventArgs e)
        {
            isDragging = false;
        }

        /// <summary>
        /// Clears hover when the pointer leaves, because no later move event inside the form would
        /// reset it.
        /// </summary>
        public void HandleMouseLeave(System.EventArgs e)
        {
            if (isCloseHover)
            {
                isCloseHover = false;
                form.Invalidate();
            }
        }
    }
}
