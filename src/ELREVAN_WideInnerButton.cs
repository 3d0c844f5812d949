/*
 * Button drawing each state as a stretched background image from project resources on a white back
 * colour, swapping pressed, hover, focus and disabled images as mouse, focus and enabled events
 * arrive. Enabled is shadowed by a private flag while the base control stays enabled, so events
 * keep arriving, and the mouse and focus handlers and OnClick ignore them while the flag is false.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX
{
    public class ELREVAN_WideInnerButton : Button
    {
        private System.ComponentModel.IContainer components = null;

        public ELREVAN_WideInnerButton()
        {
            InitializeComponent();
        }

        public ELREVAN_WideInnerButton(System.ComponentModel.IContainer container)
        {
            InitializeComponent();
            // With no empty-Text check, this applies tab stop, the resting image and text colour
            // at once.
            ELREVAN_WideInnerButton_EnabledChanged(null, null);
        }

        void ELREVAN_WideInnerButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (Enabled)
                BackgroundImage = Properties.Resources.W_thin_pressed;
        }

        /// <summary>
        /// Restores the resting image rather than the hover one, chosen by focus alone.
        /// </summary>
        void ELREVAN_WideInnerButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (Enabled)
            {
                if (Focused)
                    BackgroundImage = Properties.Resources.W_thin_focus_normal;
                else
                    BackgroundImage = Properties.Resources.W_thin_normal;
            }
        }

        void ELREVAN_WideInnerButton_MouseLeave(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                if (Focused)
                    BackgroundImage = Properties.Resources.W_thin_focus_normal;
                else
                    BackgroundImage = Properties.Resources.W_thin_normal;
            }
        }

        void ELREVAN_WideInnerButton_MouseEnter(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                if (Focused)
                    BackgroundImage = Properties.Resources.W_thin_focus_over;
                else
                    BackgroundImage = Properties.Resources.W_thin_over;
            }
        }

        void ELREVAN_WideInnerButton_EnabledChanged(object sender, System.EventArgs e)
        {
            TabStop = Enabled;
            if (Enabled)
            {
                // Reuses the MouseLeave choice, which ignores its arguments, so enabling shows the
                // resting image even under the pointer.
                ELREVAN_WideInnerButton_MouseLeave(null, null);
            }
            else
            {
                BackgroundImage = Properties.Resources.W_thin_disabled;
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
                // The base stays enabled so events keep arriving; setting Enabled through a Button
                // or Control reference skips this setter.
                base.Enabled = true;
                // The refresh runs only on a real change, so repeated equal sets do nothing beyond
                // forcing base.Enabled true.
                bool change = enabled != value;
                enabled = value;
                if (change)
                    ELREVAN_WideInnerButton_EnabledChanged(null, null);
            }
        }

        /// <summary>
        /// Blocks Click while disabled for every path into OnClick.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            if (Enabled)
                base.OnClick(e);
        }

        void ELREVAN_WideInnerButton_Enter(object sender, System.EventArgs e)
        {
            if (Enabled)
                BackgroundImage = Properties.Resources.W_thin_focus_normal;
        }

        void ELREVAN_WideInnerButton_Leave(object sender, System.EventArgs e)
        {
            if (Enabled)
                BackgroundImage = Properties.Resources.W_thin_normal;
        }

        void ELREVAN_WideInnerButton_TextChanged(object sender, System.EventArgs e)
        {
            ELREVAN_WideInnerButton_EnabledChanged(null, null);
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
        /// White back, hover and pressed colours with no border leave the image as the only state
        /// cue.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELREVAN_WideInnerButton));
            this.SuspendLayout();
            this.BackColor = Color.White;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.White;
            this.FlatAppearance.MouseOverBackColor = Color.White;
            this.FlatStyle = FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.TextChanged += new System.EventHandler(this.ELREVAN_WideInnerButton_TextChanged);
            this.MouseLeave += new System.EventHandler(this.ELREVAN_WideInnerButton_MouseLeave);
            this.Leave += new System.EventHandler(this.ELREVAN_WideInnerButton_Leave);
            this.MouseDown += new MouseEventHandler(this.ELREVAN_WideInnerButton_MouseDown);
            this.Enter += new System.EventHandler(this.ELREVAN_WideInnerButton_Enter);
            this.MouseUp += new MouseEventHandler(this.ELREVAN_WideInnerButton_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ELREVAN_WideInnerButton_EnabledChanged);
            this.MouseEnter += new System.EventHandler(this.ELREVAN_WideInnerButton_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}
