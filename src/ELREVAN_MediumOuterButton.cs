/*
 * Button that shows each state as a stretched background image from project resources, swapping
 * pressed, hover, focus, accept-button and disabled images as mouse, focus, text and enabled
 * events arrive. Enabled is shadowed by a private flag while the base control stays enabled, so
 * events keep arriving, and the mouse and focus handlers, OnClick and OnHelpRequested ignore them
 * while the flag is false. The accept role is looked up on reparenting and at first paint, and it
 * selects the medium_default image variants.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX
{
    public class ELREVAN_MediumOuterButton : Button
    {
        /// <summary>
        /// Set once the form names this button its AcceptButton; resting and focus states then use
        /// the medium_default images.
        /// </summary>
        bool isAccept;
        bool acceptDetermined;
        private System.ComponentModel.IContainer components = null;

        public ELREVAN_MediumOuterButton()
        {
            InitializeComponent();
        }

        public ELREVAN_MediumOuterButton(System.ComponentModel.IContainer container)
        {
            InitializeComponent();
            // Like every call to the state refresh, this does nothing while Text is still empty.
            ELREVAN_MediumOuterButton_EnabledChanged(null, null);
        }

        void ELREVAN_MediumOuterButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (Enabled)
                BackgroundImage = Properties.Resources.medium_pressed;
        }

        /// <summary>
        /// Restores the resting image, not the hover one: for example, Focused true and isAccept
        /// false gives medium_focus.
        /// </summary>
        void ELREVAN_MediumOuterButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (Enabled)
            {
                if (Focused)
                {
                    if (isAccept)
                        BackgroundImage = Properties.Resources.medium_default_focus;
                    else
                        BackgroundImage = Properties.Resources.medium_focus;
                }
                else
                {
                    if (isAccept)
                        BackgroundImage = Properties.Resources.medium_default;
                    else
                        BackgroundImage = Properties.Resources.medium_normal;
                }
            }
        }

        /// <summary>
        /// The enabled-state handler reuses this to pick the resting image, so sender and e may be
        /// null.
        /// </summary>
        void ELREVAN_MediumOuterButton_MouseLeave(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                if (Focused)
                {
                    if (isAccept)
                        BackgroundImage = Properties.Resources.medium_default_focus;
                    else
                        BackgroundImage = Properties.Resources.medium_focus;
                }
                else
                {
                    if (isAccept)
                        BackgroundImage = Properties.Resources.medium_default;
                    else
                        BackgroundImage = Properties.Resources.medium_normal;
                }
            }
        }

        /// <summary>
        /// Hover images ignore the accept role.
        /// </summary>
        void ELREVAN_MediumOuterButton_MouseEnter(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                if (Focused)
                    BackgroundImage = Properties.Resources.medium_over_focus;
                else
                    BackgroundImage = Properties.Resources.medium_over;
            }
        }

        /// <summary>
        /// OnPaint repeats this check once, which catches a form that sets AcceptButton after
        /// adding the button but before the first paint.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            try
            {
                // FindForm is null while the parent is not yet on a form, and the empty catch
                // leaves isAccept unchanged; isAccept is never cleared.
                if (Parent != null && FindForm().AcceptButton == this)
                    isAccept = true;
            }
            catch { }
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (Enabled)
                base.OnHelpRequested(hevent);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (!acceptDetermined && Parent != null)
            {
                try
                {
                    if (FindForm() != null && FindForm().AcceptButton == this)
                    {
                        isAccept = true;
                    }
                }
                catch { }
                // Set even when the lookup found no form or threw, so later paints never retry it.
                acceptDetermined = true;
            }

            base.OnPaint(pevent);

            // Tells the base Button after each paint that it is not the default, so the accept
            // role shows only through the images.
            NotifyDefault(false);
        }

        void ELREVAN_MediumOuterButton_EnabledChanged(object sender, System.EventArgs e)
        {
            // While Text is empty nothing is refreshed; setting Text later re-runs this through
            // TextChanged.
            if (this.Text == "") return;

            TabStop = Enabled;
            if (Enabled)
            {
                // Re-enabling shows the resting image even if the pointer is over the button.
                ELREVAN_MediumOuterButton_MouseLeave(sender, e);
            }
            else
            {
                BackgroundImage = Properties.Resources.medium_disabled;
            }
            // Set here because base.Enabled is kept true, so the base control does not grey the
            // text itself.
            if (Enabled) ForeColor = Color.FromArgb(0, 59, 108);
            else ForeColor = Color.FromArgb(0x9e, 0x9e, 0x9e);
        }

        protected override bool ShowFocusCues { get { return false; } }

        bool enabled = true;

        /// <summary>
        /// Indicates whether the user can interact with the button.
        /// </summary>
        public new bool Enabled
        {
            get { return enabled; }
            set
            {
                // Keeps the base control enabled so events keep reaching the handlers; code that
                // sets Enabled through a Button or Control reference bypasses this setter.
                base.Enabled = true;
                // The refresh runs only on a real change: setting false twice runs it once.
                bool change = enabled != value;
                enabled = value;
                if (change)
                    ELREVAN_MediumOuterButton_EnabledChanged(null, null);
            }
        }

        /// <summary>
        /// Blocks Click while disabled for every path into OnClick, PerformClick included.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            if (Enabled)
                base.OnClick(e);
        }

        void ELREVAN_MediumOuterButton_Leave(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                if (isAccept)
                    BackgroundImage = Properties.Resources.medium_default;
                else
                    BackgroundImage = Properties.Resources.medium_normal;
            }
        }

        void ELREVAN_MediumOuterButton_Enter(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                if (isAccept)
                    BackgroundImage = Properties.Resources.medium_default_focus;
                else
                    BackgroundImage = Properties.Resources.medium_focus;
            }
        }

        void ELREVAN_MediumOuterButton_TextChanged(object sender, System.EventArgs e)
        {
            ELREVAN_MediumOuterButton_EnabledChanged(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Flat and borderless, with transparent hover and pressed colours, so only the background
        /// image marks the state; wires all state handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELREVAN_MediumOuterButton));
            this.SuspendLayout();
            this.BackColor = Color.Transparent;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.FlatStyle = FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.TextChanged += new EventHandler(this.ELREVAN_MediumOuterButton_TextChanged);
            this.MouseLeave += new EventHandler(this.ELREVAN_MediumOuterButton_MouseLeave);
            this.Leave += new EventHandler(this.ELREVAN_MediumOuterButton_Leave);
            this.MouseDown += new MouseEventHandler(this.ELREVAN_MediumOuterButton_MouseDown);
            this.Enter += new EventHandler(this.ELREVAN_MediumOuterButton_Enter);
            this.MouseUp += new MouseEventHandler(this.ELREVAN_MediumOuterButton_MouseUp);
            this.EnabledChanged += new EventHandler(this.ELREVAN_MediumOuterButton_EnabledChanged);
            this.MouseEnter += new EventHandler(this.ELREVAN_MediumOuterButton_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}
