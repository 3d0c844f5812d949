/*
 * Draws a flat push button that works as a toggle. Its face is a stretched bitmap chosen from the
 * checked flag, keyboard focus, pointer state and a private enabled flag, and a check image is
 * drawn in the top-right corner while checked. Each mouse, focus, text and enabled event picks a
 * new background image. The MouseLeave handler also serves as the resting-state picker, reused
 * after text, checked and enabled changes. The underlying control is kept enabled, so events keep
 * arriving while the private flag decides what is drawn, the text colour, and whether clicks and
 * help requests pass through.
 */
namespace TALSADEX
{
    using TALSADEX.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Resources;
    using System.Windows.Forms;

    public class ELREVAN_CheckedButton : System.Windows.Forms.Button
    {

        #region Member Variables
        /// <summary>
        /// Toggle state read by every image picker and by OnPaint; it changes only through the
        /// Checked setter.
        /// </summary>
        private bool _checked;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Enabled state as this class sees it; the base control's own Enabled is set to true
        /// whenever this flag is assigned.
        /// </summary>
        private bool enabled = true;

        #endregion

        #region Constructors

        public ELREVAN_CheckedButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Applies the enabled-state image and text colour at once; the parameterless constructor
        /// leaves the large_default24 image until the first state event.
        /// </summary>
        public ELREVAN_CheckedButton(System.ComponentModel.IContainer container)
        {
            this.InitializeComponent();
            ELREVAN_CheckedButton_EnabledChanged(null, null);
        }

        #endregion

        #region Button State Functions

        /// <summary>
        /// base.OnTextChanged raises TextChanged first, whose handler reruns the enabled logic; the
        /// resting image is then picked again.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ELREVAN_CheckedButton_MouseLeave(null, null);
        }

        /// <summary>
        /// Inside this class this.Enabled is the hiding property, not Control.Enabled. Disabled
        /// shows large_disabled24 whatever Checked is, and enabled defers to the resting-state
        /// picker. Callers pass nulls, which are only forwarded.
        /// </summary>
        private void ELREVAN_CheckedButton_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                ELREVAN_CheckedButton_MouseLeave(sender, e);
            }
            else
            {
                this.BackgroundImage = Resources.large_disabled24;
            }

            if (this.Enabled)
            {
                this.ForeColor = Color.FromArgb(0, 59, 108);
            }
            else
            {
                this.ForeColor = Color.FromArgb(158, 158, 158);
            }
        }

        #endregion

        #region Member Properties

        /// <summary>
        /// Returning false stops the base from drawing the dotted focus rectangle; focus is shown
        /// by the focused bitmaps instead.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Hides Control.Enabled. The base stays enabled, so focus and mouse events keep driving
        /// the images. The handler runs only on a real change, so assigning false twice reapplies
        /// nothing.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                base.Enabled = true;

                bool changed = this.enabled != value;
                this.enabled = value;

                if (changed)
                {
                    ELREVAN_CheckedButton_EnabledChanged(null, null);
                }
            }
        }


        #endregion

        #region IButtonControl Implementation

        /// <summary>
        /// The base is still enabled and would raise Click, so clicks are dropped here while the
        /// private flag is false.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (this.Enabled)
            {
                base.OnClick(e);
            }
        }

        #endregion

        #region ELREVAN buttons different from regular buttons

        /// <summary>
        /// On focus entry it shows the focused variant for the current checked state; nothing
        /// changes while disabled, so the disabled image stays.
        /// </summary>
        private void ELREVAN_CheckedButton_Enter(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                if (Checked)
                {
                    this.BackgroundImage = Resources.checked_btn_focused;
                }
                else
                {
                    this.BackgroundImage = Resources.large_focus_normal24;
                }
            }
        }

        /// <summary>
        /// On focus loss it returns to the unfocused resting image for the current checked state.
        /// </summary>
        private void ELREVAN_CheckedButton_Leave(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                if (Checked)
                {
                    this.BackgroundImage = Resources.checked_btn;
                }
                else
                {
                    this.BackgroundImage = Resources.large_normal24;
                }
            }
        }

        /// <summary>
        /// Any text change reapplies the enabled image and text colour.
        /// </summary>
        private void ELREVAN_CheckedButton_TextChanged(object sender, System.EventArgs e)
        {
            ELREVAN_CheckedButton_EnabledChanged(null, null);
        }

        /// <summary>
        /// The checked property is the check mark state that ties in with the highlighting states.
        /// </summary>
        public bool Checked
        {
            get
            {
                return _checked;
            }
            set
            {
                // Only a real change reapplies the image; Refresh repaints at once so OnPaint adds
                // or removes the check mark.
                if (value != _checked)
                {
                    _checked = value;

                    ELREVAN_CheckedButton_MouseLeave(null, null);

                    this.Refresh();
                }
            }
        }


        /// <summary>
        /// Pressed image while the button is held; the MouseUp handler replaces it on release.
        /// </summary>
        private void ELREVAN_CheckedButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                if (Checked)
                {
                    this.BackgroundImage = Resources.checked_btn_pressed;
                }
                else
                {
                    this.BackgroundImage = Resources.large_pressed24;
                }
            }
        }

        /// <summary>
        /// On release the resting image for the focus state returns even if the pointer is still
        /// over the button; the hover image comes back only on the next MouseEnter.
        /// </summary>
        private void ELREVAN_CheckedButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                if (this.Focused)
                {
                    if (Checked)
                    {
                        this.BackgroundImage = Resources.checked_btn_focused;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.large_focus_normal24;
                    }
                }
                else
                {
                    if (Checked)
                    {
                        this.BackgroundImage = Resources.checked_btn;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.large_normal24;
                    }
                }
            }
        }

        /// <summary>
        /// Resting-state picker: chooses one of four images by Focused and Checked, e.g. focused
        /// and unchecked gives large_focus_normal24. It ignores its arguments, which is why other
        /// members call it with nulls.
        /// </summary>
        private void ELREVAN_CheckedButton_MouseLeave(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                if (this.Focused)
                {
                    if (Checked)
                    {
                        this.BackgroundImage = Resources.checked_btn_focused;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.large_focus_normal24;
                    }
                }
                else
                {
                    if (Checked)
                    {
                        this.BackgroundImage = Resources.checked_btn;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.large_normal24;
                    }
                }
            }
        }

        /// <summary>
        /// Hover images; the focused unchecked case reuses the focused resting image, while the
        /// other three cases have hover variants.
        /// </summary>
        private void ELREVAN_CheckedButton_MouseEnter(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                if (this.Focused)
                {
                    if (Checked)
                    {
                        this.BackgroundImage = Resources.checked_btn_focused_hover;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.large_focus_normal24;
                    }
                }
                else
                {
                    if (Checked)
                    {
                        this.BackgroundImage = Resources.checked_btn_hover;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.large_over24;
                    }
                }
            }
        }

        /// <summary>
        /// Help requests are dropped while the private flag is false, as the base control stays
        /// enabled.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (this.Enabled)
            {
                base.OnHelpRequested(hevent);
            }
        }

        /// <summary>
        /// The base paints the face and text first, so the check image is drawn on top of them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Appends two spaces once, e.g. "OK" becomes "OK  " and "" becomes "  "; later paints
            // find the suffix and skip this. Setting Text here raises TextChanged, which reruns
            // image selection.
            if (!this.Text.EndsWith("  "))
            {
                this.Text = this.Text + "  ";
            }

            // only draw checkmark if the checkbox is checked
            if (Checked)
            {
                Image check = Resources.check;
                // The check is drawn 2 pixels in from the right and top edges.
                int checkLeft = this.Width - check.Width - 2;

                Point checkPos = new Point(checkLeft, 2);
                e.Graphics.DrawImage(check, checkPos);
            }
        }

        #endregion

        #region Initialize Component

        /// <summary>
        /// Flat style, a zero border and transparent hover and pressed colours leave only the
        /// stretched bitmap and text visible. Every state visual comes from the handlers subscribed
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // ELREVAN_CheckedButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = Resources.large_default24;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.TextChanged += new System.EventHandler(this.ELREVAN_CheckedButton_TextChanged);
            this.MouseLeave += new System.EventHandler(this.ELREVAN_CheckedButton_MouseLeave);
            this.Leave += new System.EventHandler(this.ELREVAN_CheckedButton_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_CheckedButton_MouseDown);
            this.Enter += new System.EventHandler(this.ELREVAN_CheckedButton_Enter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_CheckedButton_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ELREVAN_CheckedButton_EnabledChanged);
            this.MouseEnter += new System.EventHandler(this.ELREVAN_CheckedButton_MouseEnter);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
