/*
 * Draws a flat push button whose face is a stretched bitmap chosen from focus, pointer state and a
 * private enabled flag. A wider image set is used when CanBeWide is on and the button is more than
 * 105 pixels wide. Each mouse, focus, text and enabled handler picks its image through the same
 * wide test. The MouseLeave handler serves as the resting-state picker, reused after text and
 * enabled changes. The base control is kept enabled, so the private flag governs the images, text
 * colour, tab stop, clicks and help requests.
 */
namespace TALSADEX
{
    using TALSADEX.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ELREVAN_InnerButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// Set through CanBeWide; the W_ images are used only when the width is also above 105.
        /// </summary>
        private bool wide = false;

        #region Member Variables

        private IContainer components;

        /// <summary>
        /// Enabled state as this class sees it; the base control's Enabled is set to true whenever
        /// this is assigned.
        /// </summary>
        private bool enabled = true;

        #endregion

        #region Constructors

        public ELREVAN_InnerButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Applies the enabled visuals at once; the parameterless constructor keeps large_normal24
        /// from InitializeComponent until the first state event.
        /// </summary>
        public ELREVAN_InnerButton(IContainer container)
        {
            this.InitializeComponent();
            ELREVAN_InnerButton_EnabledChanged(null, null);
        }

        #endregion

        #region Button State Functions

        private void ELREVAN_InnerButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                // E.g. CanBeWide true and width 120 gives W_thin_pressed; a width of 105 or less,
                // or CanBeWide false, gives thin_pressed.
                if (wide && this.Size.Width > 105)
                {
                    this.BackgroundImage = Resources.W_thin_pressed;
                }
                else
                {
                    this.BackgroundImage = Resources.thin_pressed;
                }
            }
        }

        /// <summary>
        /// On release the resting image returns even if the pointer is still over the button; the
        /// hover image comes back on the next MouseEnter.
        /// </summary>
        private void ELREVAN_InnerButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                if (this.Focused)
                {
                    if (wide && this.Size.Width > 105)
                    {
                        this.BackgroundImage = Resources.W_thin_focus_normal;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_focus_normal;
                    }
                }
                else
                {
                    if (wide && this.Size.Width > 105)
                    {
                        this.BackgroundImage = Resources.W_thin_normal;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_normal;
                    }
                }
            }
        }

        /// <summary>
        /// Resting-state picker: one of four images by Focused and the wide test. It ignores its
        /// arguments, so other members call it with nulls.
        /// </summary>
        private void ELREVAN_InnerButton_MouseLeave(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                if (this.Focused)
                {
                    if (wide && this.Size.Width > 105)
                    {
                        this.BackgroundImage = Resources.W_thin_focus_normal;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_focus_normal;
                    }
                }
                else
                {
                    if (wide && this.Size.Width > 105)
                    {
                        this.BackgroundImage = Resources.W_thin_normal;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_normal;
                    }
                }
            }
        }

        /// <summary>
        /// base.OnTextChanged raises TextChanged, whose handler reruns the enabled logic; the
        /// resting picker then runs again.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ELREVAN_InnerButton_MouseLeave(null, null);
        }

        /// <summary>
        /// Help requests are dropped while the private flag is false.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (this.Enabled)
            {
                base.OnHelpRequested(hevent);
            }
        }

        /// <summary>
        /// Hover images; each of the four focus and width cases has its own over variant.
        /// </summary>
        private void ELREVAN_InnerButton_MouseEnter(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                if (this.Focused)
                {
                    if (wide && this.Size.Width > 105)
                    {
                        this.BackgroundImage = Resources.W_thin_focus_over;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_focus_over;
                    }
                }
                else
                {
                    if (wide && this.Size.Width > 105)
                    {
                        this.BackgroundImage = Resources.W_thin_over;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_over;
                    }
                }
            }
        }

        /// <summary>
        /// TabStop follows the private flag, so Tab skips the button while it is flagged disabled
        /// even though the base stays enabled.
        /// </summary>
        private void ELREVAN_InnerButton_EnabledChanged(object sender, EventArgs e)
        {
            this.TabStop = this.Enabled;

            if (this.Enabled)
            {
                ELREVAN_InnerButton_MouseLeave(null, null);
            }
            else
            {
                // The disabled image uses the same wide test as every other state.
                if (wide && this.Size.Width > 105)
                {
                    this.BackgroundImage = Resources.W_thin_disabled;
                }
                else
                {
                    this.BackgroundImage = Resources.thin_disabled;
                }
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
        /// No dotted focus rectangle; the focused bitmaps show focus instead.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Hides Control.Enabled; the handler runs only when the value really changes.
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
                    ELREVAN_InnerButton_EnabledChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Setting true switches to W_thin_normal at once without the width, focus or enabled
        /// checks. Setting false leaves the current image until the next state event.
        /// </summary>
        [System.ComponentModel.Description("This feature can cause the button to dynamically become a wide button. Important for localization")]
        public bool CanBeWide
        {
            get
            {
                return this.wide;
            }
            set
            {
                this.wide = value;
                if (wide)
                {
                    this.BackgroundImage = Resources.W_thin_normal;
                }
            }
        }

        #endregion

        #region IButtonControl Implementation

        /// <summary>
        /// Clicks are dropped while the private flag is false.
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
        /// On focus entry it shows the focused image for the width case if enabled.
        /// </summary>
        private void ELREVAN_InnerButton_Enter(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                if (wide && this.Size.Width > 105)
                {
                    this.BackgroundImage = Resources.W_thin_focus_normal;
                }
                else
                {
                    this.BackgroundImage = Resources.thin_focus_normal;
                }
            }
        }

        /// <summary>
        /// On focus loss it returns to the unfocused normal image for the width case.
        /// </summary>
        private void ELREVAN_InnerButton_Leave(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                if (wide && this.Size.Width > 105)
                {
                    this.BackgroundImage = Resources.W_thin_normal;
                }
                else
                {
                    this.BackgroundImage = Resources.thin_normal;
                }
            }
        }

        /// <summary>
        /// Text changes rerun the enabled logic, restoring the image, text colour and TabStop.
        /// </summary>
        private void ELREVAN_InnerButton_TextChanged(object sender, System.EventArgs e)
        {
            ELREVAN_InnerButton_EnabledChanged(null, null);
        }

        #endregion

        #region Class Overrides

        /// <summary>
        /// Disposes the components container only when one exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialize Component

        /// <summary>
        /// Flat and borderless, with white hover and pressed colours, so only the stretched bitmap
        /// shows state; it starts on large_normal24 until a handler swaps it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ELREVAN_InnerButton
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = Resources.large_normal24;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.TextChanged += new System.EventHandler(ELREVAN_InnerButton_TextChanged);
            this.MouseLeave += new System.EventHandler(ELREVAN_InnerButton_MouseLeave);
            this.Leave += new System.EventHandler(ELREVAN_InnerButton_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(ELREVAN_InnerButton_MouseDown);
            this.MouseEnter += new System.EventHandler(ELREVAN_InnerButton_MouseEnter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(ELREVAN_InnerButton_MouseUp);
            this.EnabledChanged += new System.EventHandler(ELREVAN_InnerButton_EnabledChanged);
            this.Enter += new System.EventHandler(ELREVAN_InnerButton_Enter);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
