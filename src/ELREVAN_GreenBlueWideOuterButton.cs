/*
 * A flat WinForms button that shows its state only through stretched background images: a green
 * set when selected and a blue set when not, each with plain, focused, hover and
 * hover-while-focused variants. IsSelected swaps the base image and the text colour. The Enter,
 * Leave, MouseEnter, MouseLeave and MouseUp handlers wired in InitializeComponent each pick an
 * image from the current Focused and isSelected values, so they must all read the same field to
 * stay consistent. The hidden Enabled keeps the base control enabled, and the overrides gate Click
 * and help on it instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

namespace TALSADEX
{
    public class ELREVAN_GreenBlueWideOuterButton : System.Windows.Forms.Button
    {
        #region PROPERTIES

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts true without going through the IsSelected setter, so the first image comes from
        /// the resource set in InitializeComponent, and the text colour stays at its default until
        /// IsSelected is first assigned.
        /// </summary>
        private bool isSelected=true;     
        /// <summary>
        /// Backs the hidden Enabled property; this class never sets the base Control.Enabled to
        /// false.
        /// </summary>
        private bool enabled = true;

        public ELREVAN_GreenBlueWideOuterButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the same setup as the parameterless constructor, then calls the EnabledChanged
        /// handler directly with a null sender and null arguments.
        /// </summary>
        public ELREVAN_GreenBlueWideOuterButton(IContainer container)
        {
            InitializeComponent();
            ELREVAN_GreenBlueWideOuterButton_EnabledChanged(null, null);
        }

        /// <summary>
        /// Returning false stops the base button from drawing the dotted focus rectangle; the
        /// *_focused images show focus instead.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get { return false; }
        }


        /// <summary>
        /// Hides Control.Enabled: the getter returns the private field, and the setter stores the
        /// value but keeps the base control enabled.
        /// </summary>
        public new bool Enabled
        {
            get { return enabled; }
            set
            {
                    // The base control is always left enabled; OnClick and OnHelpRequested check
                    // the stored value instead.
                    enabled = value;
                    base.Enabled = true;
            }
        }

        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                // to solve a problem of flickering on selection & selection change

                if (value == false)
                {
                       // Only the plain image is set here, even if the pointer is over the button
                       // or it has focus; the next Enter, Leave or mouse handler replaces it with
                       // the matching variant.
                       this.BackgroundImage = Properties.Resources.blue;
                }
                else
                {
                        this.BackgroundImage = Properties.Resources.green;
                }

                this.isSelected = value;

                // Selected buttons get ControlText and unselected ones get HighlightText, so the
                // text contrasts with the green or blue image.
                this.ForeColor = isSelected ? SystemColors.ControlText : SystemColors.HighlightText;
            }
        }

        #endregion PROPERTIES

        #region EVENT HANDLER

        /// <summary>
        /// A click on an unselected, enabled button selects it before the Click event is raised; a
        /// click never deselects, so callers must clear the other buttons themselves.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // Reads the new Enabled property, which is the private field, not Control.Enabled.
            if (this.isSelected == false && this.Enabled == true)
            {
                this.IsSelected = true;
            }


            // The base control is kept enabled, so this check is what suppresses the Click event
            // for a button marked disabled.
            if (this.Enabled == true)
            {
                base.OnClick(e);
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // Same gate as OnClick: F1 help is swallowed while the stored Enabled is false.
            if (this.Enabled == true)
            {
                base.OnHelpRequested(hevent);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // Clears the default-button flag after every paint, so the button never takes on the
            // default-button look, whatever the form's AcceptButton is.
            this.NotifyDefault(false);
        }

        private void ELREVAN_GreenBlueWideOuterButton_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// After a press the pointer is still over the button, so the hover variant comes back.
        /// Focused and selected gives green_mouse_over_focused_1, focused and unselected gives
        /// blue_mouse_over_focused, and without focus it is green_mouse_over_1 or blue_mouse_over.
        /// </summary>
        private void ELREVAN_GreenBlueWideOuterButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Focused == true)
            {
                if (this.isSelected == true)
                {
                    this.BackgroundImage = Properties.Resources.green_mouse_over_focused_1;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.blue_mouse_over_focused;
                }
            }
            else
            {
                if (this.isSelected == true)
                {
                    this.BackgroundImage = Properties.Resources.green_mouse_over_1;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.blue_mouse_over;
                }
            }
        }

        /// <summary>
        /// Losing focus drops back to the plain green or blue image, even if the pointer is still
        /// over the button.
        /// </summary>
        private void ELREVAN_GreenBlueWideOuterButton_Leave(object sender, EventArgs e)
        {
            if (this.isSelected == true)
            {
                this.BackgroundImage = Properties.Resources.green;
            }
            else
            {
                this.BackgroundImage = Properties.Resources.blue;
            }
        }


        /// <summary>
        /// When the pointer leaves, the focused variant stays if the button still has focus;
        /// otherwise the plain image is shown.
        /// </summary>
        private void ELREVAN_GreenBlueWideOuterButton_MouseLeave(object sender, EventArgs e)
        {
            if (this.Focused == true)
            {
                if (this.isSelected == true)
                {
                    this.BackgroundImage = Properties.Resources.green_focused;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.blue_focused;
                }
            }
            else
            {
                if (this.isSelected == true)
                {
                    this.BackgroundImage = Properties.Resources.green;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.blue;
                }
            }
        }

        /// <summary>
        /// Uses the same four-way choice as the MouseUp handler.
        /// </summary>
        private void ELREVAN_GreenBlueWideOuterButton_MouseEnter(object sender, EventArgs e)
        {
            if (this.Focused == true)
            {
                if (this.isSelected == true)
                {
                    this.BackgroundImage = Properties.Resources.green_mouse_over_focused_1;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.blue_mouse_over_focused;
                }
            }
            else
            {
                if (this.isSelected == true)
                {
                    this.BackgroundImage = Properties.Resources.green_mouse_over_1;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.blue_mouse_over;
                }
            }
        }

        /// <summary>
        /// Gaining focus shows green_focused or blue_focused wherever the pointer is; a later mouse
        /// event can replace it with a hover variant.
        /// </summary>
        private void ELREVAN_GreenBlueWideOuterButton_Enter(object sender, EventArgs e)
        {
           
            if (this.isSelected == true)
            {
                this.BackgroundImage = Properties.Resources.green_focused;
            }
            else
            {
                this.BackgroundImage = Properties.Resources.blue_focused;
            }
        }

      

        private void ELREVAN_GreenBlueWideOuterButton_TextChanged(object sender, EventArgs e)
        {
            // Sends text changes through the EnabledChanged handler with null arguments.
            ELREVAN_GreenBlueWideOuterButton_EnabledChanged(null, null);
        }

        
       
        private void ELREVAN_GreenBlueWideOuterButton_EnabledChanged(object sender, EventArgs e)
        {
        }




        #endregion EVENT HANDLER

        /// <summary>
        /// Disposes the designer container only when called from Dispose rather than from a
        /// finalizer, then lets the base button release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A flat style with a zero border and transparent MouseDown and MouseOver back colours
        /// leaves the stretched background image as the only visual state. The handler
        /// subscriptions here connect the image switching above to the control's events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELREVAN_GreenBlueWideOuterButton));
            this.SuspendLayout();
            // 
            // ELREVAN_GreenBlueWideOuterButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Size = new System.Drawing.Size(136, 33);
            this.UseVisualStyleBackColor = false;
            this.TextChanged += new System.EventHandler(this.ELREVAN_GreenBlueWideOuterButton_TextChanged);
            this.MouseLeave += new System.EventHandler(this.ELREVAN_GreenBlueWideOuterButton_MouseLeave);
            this.Leave += new System.EventHandler(this.ELREVAN_GreenBlueWideOuterButton_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_GreenBlueWideOuterButton_MouseDown);
            this.Enter += new System.EventHandler(this.ELREVAN_GreenBlueWideOuterButton_Enter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_GreenBlueWideOuterButton_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ELREVAN_GreenBlueWideOuterButton_EnabledChanged);
            this.MouseEnter += new System.EventHandler(this.ELREVAN_GreenBlueWideOuterButton_MouseEnter);
            this.ResumeLayout(false);
        }

    }
}
