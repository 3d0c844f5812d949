/*
 * Draws a 23 by 23 flat button whose face is one of five blank bitmaps, swapped by mouse, focus
 * and enabled events. Unlike the other buttons here, it uses the base Enabled property, and its
 * mouse handlers switch images without checking it.
 */
namespace TALSADEX
{
    using TALSADEX.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ELREVAN_small_Button : System.Windows.Forms.Button
    {
        #region Member Variables
        private IContainer components;
        #endregion

        #region Constructors

        /// <summary>
        /// Clears the text so only the bitmap shows; the container constructor keeps the designer
        /// default text.
        /// </summary>
        public ELREVAN_small_Button()
        {
            this.InitializeComponent();
            this.Text = "";
        }

        public ELREVAN_small_Button(IContainer container)
        {
            this.InitializeComponent();
        }

        #endregion

        #region Button State Functions

        private void ELREVAN_small_Button_MouseDown(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = Resources.blankbutton_down;
        }

        /// <summary>
        /// Release returns to the plain image even if the pointer is still over the button or it
        /// has focus; the focus image returns only on the next focus entry.
        /// </summary>
        private void ELREVAN_small_Button_MouseUp(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = Resources.blankbutton;
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        private void ELREVAN_small_Button_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = Resources.blankbutton;
        }

        private void ELREVAN_small_Button_MouseEnter(object sender, EventArgs e)
        {
            this.BackgroundImage = Resources.blankbutton_over;
        }

        /// <summary>
        /// Here Enabled is Control.Enabled; re-enabling shows the plain image whatever the focus
        /// state is.
        /// </summary>
        private void ELREVAN_small_Button_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.BackgroundImage = Resources.blankbutton;
            }
            else
            {
                this.BackgroundImage = Resources.blankbutton_dis;
            }
        }

        #endregion

        #region ELREVAN buttons different from regular buttons

        /// <summary>
        /// The focus image is shown only while enabled, so a disabled button keeps blankbutton_dis.
        /// </summary>
        private void ELREVAN_small_Button_Enter(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                this.BackgroundImage = Resources.blankbutton_focus;
            }
        }

        private void ELREVAN_small_Button_Leave(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                this.BackgroundImage = Resources.blankbutton;
            }
        }
        #endregion

        #region Class Overrides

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
        /// Flat, borderless and sized 23 by 23, with the bitmap stretched to fill it; the handlers
        /// subscribed here supply every state image.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ELREVAN_small_Button
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = Resources.blankbutton;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Size = new System.Drawing.Size(23, 23);
            this.UseVisualStyleBackColor = false;
            this.MouseLeave += new System.EventHandler(this.ELREVAN_small_Button_MouseLeave);
            this.Leave += new System.EventHandler(this.ELREVAN_small_Button_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_small_Button_MouseDown);
            this.Enter += new System.EventHandler(this.ELREVAN_small_Button_Enter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_small_Button_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ELREVAN_small_Button_EnabledChanged);
            this.MouseEnter += new System.EventHandler(this.ELREVAN_small_Button_MouseEnter);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
