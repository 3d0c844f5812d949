/*
 * A link label that can paint its own text and underline, in a colour chosen from its enabled
 * state and two mouse flags, instead of using the base link drawing. Mouse down, click, move and
 * leave update the flags and LinkVisited, and getLinkColor reads them when OverrideOnPaint is on.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using TALSADEX.Properties;
using System.Drawing;

namespace TALSADEX
{
    public class ELREVAN_LinkLable : System.Windows.Forms.LinkLabel
    {
        /// <summary>
        /// mouseLeft turns false on a press or click and back to true on MouseLeave;
        /// mouseNeverClicked turns false on the first click and is never reset.
        /// </summary>
        private bool mouseLeft = true, mouseNeverClicked = true;
        
        #region Member Variables

        private System.ComponentModel.IContainer components;
        private Color color;
        private bool overrideOnPaint = false;

        #endregion
        
        #region Constructors

        public ELREVAN_LinkLable() : base()
        {
            this.InitializeComponent();
            this.BackColor = Color.FromArgb(250, 249, 249);
            this.color = this.LinkColor;
        }

        public ELREVAN_LinkLable(System.ComponentModel.IContainer container) : base()
        {
            this.InitializeComponent();
            this.BackColor = Color.FromArgb(250, 249, 249);
        }

        #endregion

        #region Link label State Functions

        protected override void OnPaint(PaintEventArgs e)
        {
            // When off, the base LinkLabel paints normally and the flags affect nothing drawn.
            if (this.overrideOnPaint)
            {
                // The background is painted here because the base text drawing is skipped.
                base.OnPaintBackground(e);
                Color color = getLinkColor();

                using (var brush = new SolidBrush(color))
                {
                    e.Graphics.DrawString(this.Text, this.Font,
                        brush, this.ClientRectangle,
                        StringFormat.GenericTypographic);
                }

                // Measured from the origin with the same GenericTypographic format used for
                // drawing, so the underline spans the drawn width; e.g. text measuring 40 by 13
                // gives a line from (0,14) to (40,14).
                SizeF size = e.Graphics.MeasureString(this.Text, this.Font,
                    new PointF(0, 0), StringFormat.GenericTypographic);
                float lineEnd = size.Width,
                      lineY = size.Height + 1; 

                using (var pen = new Pen(color, 1))
                {
                    e.Graphics.DrawLine(pen, new PointF(0, lineY), new PointF(lineEnd, lineY));
                }
            }
            else
            {
                base.OnPaint(e);
            }
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            mouseLeft = false;
            mouseNeverClicked = false;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mouseLeft = false;
        }
        /// <summary>
        /// Priority: disabled, then pressed since the last leave (active), then visited only after
        /// at least one click, then the normal link colour. After a click the link stays active
        /// until the pointer leaves. Leaving clears LinkVisited, so LinkColor shows. Moving over it
        /// again sets LinkVisited, so VisitedLinkColor shows while hovering.
        /// </summary>
        protected Color getLinkColor()
        {
            Color linkColor;

            if (!this.Enabled)
            {
                linkColor = DisabledLinkColor;
            }
            else if (!mouseLeft)
            {
                linkColor = ActiveLinkColor;
            }
            else if (LinkVisited && !mouseNeverClicked)
            {
                linkColor = VisitedLinkColor;
            }
            else
            {
                linkColor = LinkColor;
            }

            return linkColor;
        }

        /// <summary>
        /// Leaving resets the pressed state and clears LinkVisited, so the visited colour shows
        /// only while the pointer is over the link.
        /// </summary>
        private void ELREVAN_LinkLable_MouseLeave(object sender, EventArgs e)
        {
            mouseLeft = true;
            LinkVisited = false;
        }

        /// <summary>
        /// Switches OnPaint between custom and base drawing; setting it does not repaint by itself.
        /// </summary>
        public bool OverrideOnPaint
        {
            get
            {
                return overrideOnPaint;
            }
            set
            {
                overrideOnPaint = value;
            }            
        }

        /// <summary>
        /// Every mouse move over the control sets LinkVisited, which the visited branch of
        /// getLinkColor reads.
        /// </summary>
        private void ELREVAN_LinkLable_MouseMove(object sender, MouseEventArgs e)
        {
            LinkVisited = true;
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ELREVAN_LinkLable
            // 
            this.MouseLeave += new System.EventHandler(this.ELREVAN_LinkLable_MouseLeave);
            this.MouseMove += new MouseEventHandler(ELREVAN_LinkLable_MouseMove);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
