/*
 * A panel that paints a rounded rectangle inside its padding, filled with FillColor and outlined
 * with a 1-pixel BorderColor pen, then lets the base panel draw on top. The scroll handler and a
 * 50 ms timer share the scrollPressed and invalidated flags. While a scroll is in progress,
 * OnPaint leaves out the rounded shape, and once the scroll ends the panel is invalidated so the
 * shape is redrawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TALSADEX
{
    public class InnerPane : Panel
    {
        /// <summary>
        /// Defaults used until a caller sets FillColor, BorderColor or RoundCorners; the two color
        /// setters do not repaint, so new colors show at the next paint.
        /// </summary>
        private Color fillColor = Color.FromArgb(255, 250, 249, 249);
        private Color borderColor = Color.FromArgb(255, 164, 192, 223);
        private int roundCorners = 5;
        /// <summary>
        /// Set by the scroll handler and read by OnPaint and the timer; invalidated records that
        /// the timer has already repainted for the current scroll.
        /// </summary>
        private bool scrollPressed = false;
        private bool invalidated = false;
        private IContainer components;
        private Timer timer1;

        #region Public Properties
        public Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; }
        }
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }
        /// <summary>
        /// Clamped to 1..25, so 40 becomes 25 and 0 becomes 1, then repainted at once with Refresh,
        /// which paints synchronously unlike Invalidate.
        /// </summary>
        public int RoundCorners
        {
            get { return roundCorners; }
            set
            {
                if (value > 25)
                {
                    roundCorners = 25;
                }
                else if (value < 1)
                {
                    roundCorners = 1;
                }
                else
                {
                    roundCorners = value;
                }
                this.Refresh();
            }
        }
        #endregion Public Properties

        public InnerPane()
        {
            InitializeComponent();
            // OptimizedDoubleBuffer makes WinForms draw the control into an off-screen buffer
            // first.
            this.SetStyle(
                                        ControlStyles.OptimizedDoubleBuffer,
                                        true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.SuspendLayout();
            if (!scrollPressed)
            {

                // Corner arcs are squares twice the radius wide. With width 200, no padding and
                // RoundCorners 5, diameter is 10 and the right-hand arcs start at x = 200-10-1 =
                // 189 and end at 199, so the 1-pixel border stays inside the control; the bottom
                // arcs use the same -1.
                int diameter = roundCorners * 2;
                Rectangle innerRect = new Rectangle(
                                            this.Padding.Left,
                                            this.Padding.Top,
                                            this.Width - this.Padding.Right - this.Padding.Left,
                                            this.Height - this.Padding.Bottom - this.Padding.Top);
                Rectangle topLeftArc = new Rectangle(
                                            this.Padding.Left,
                                            this.Padding.Top,
                                            diameter,
                                            diameter);
                Rectangle bottomLeftArc = new Rectangle(
                                            this.Padding.Left,
                                            this.Padding.Top + innerRect.Height - diameter - 1,
                                            diameter,
                                            diameter);
                Rectangle bottomRightArc = new Rectangle(
                                            innerRect.Width - diameter - 1 + this.Padding.Left,
                                            this.Padding.Top + innerRect.Height - diameter - 1,
                                            diameter,
                                            diameter);
                Rectangle topRightArc = new Rectangle(
                                            innerRect.Width - diameter - 1 + this.Padding.Left,
                                            this.Padding.Top,
                                            diameter,
                                            diameter);

                // Arcs are added clockwise, from the top-right starting at 270° round to the
                // top-left; GDI+ joins consecutive arcs with straight edges, and CloseAllFigures
                // joins the last arc back to the first.
                GraphicsPath path = new GraphicsPath();
                path.AddArc(topRightArc, 270, 90);
                path.AddArc(bottomRightArc, 0, 90);
                path.AddArc(bottomLeftArc, 90, 90);
                path.AddArc(topLeftArc, 180, 90);
                path.CloseAllFigures();
                //give it round corners
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                SolidBrush fillBrush = new SolidBrush(fillColor);
                e.Graphics.FillPath(fillBrush, path);
                // border thickness is 1 pixel always, 
                // otherwise the panel would need to adapt its size.
                Pen pen = new Pen(borderColor, 1);
                e.Graphics.DrawPath(pen, path);
                // Pen, path and brush hold GDI+ resources and are released after each paint.
                pen.Dispose();
                path.Dispose();
                fillBrush.Dispose();
            }
            // Runs in both branches, so during a scroll the panel gets only the base Panel
            // painting.
            base.OnPaint(e);
            this.ResumeLayout();
        }

        /// <summary>
        /// ThumbPosition, sent when the thumb is released, and EndScroll, which ends every scroll
        /// including one by the mouse wheel, clear the flag and repaint. Every other scroll type
        /// sets it.
        /// </summary>
        private void InnerPane_Scroll(object sender, ScrollEventArgs e)
        {
            //will not run scroll logic when the scroller is being dragged by the mouse
            if (e.Type == ScrollEventType.ThumbPosition || e.Type == ScrollEventType.EndScroll)
            {
                scrollPressed = false;
            }
            else
            {
                scrollPressed = true;
            }
            //will run scroll logic when the scroll is released i.e. mouse click release
            if (e.Type == ScrollEventType.ThumbPosition || e.Type == ScrollEventType.EndScroll)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Polled every 50 ms. Invalidates once while a scroll keeps the flag set, then waits
        /// until the flag clears before doing so again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (scrollPressed && invalidated == false)
            {
                this.Invalidate();
                invalidated = true;
            }
            else if (scrollPressed == false)
            {
                // Re-arms the single repaint for the next scroll.
                invalidated = false;
            }
        }

        private void InnerPane_Click(object sender, EventArgs e)
        {
            // A click repaints the whole panel, which redraws the shape if a scroll left it out.
            this.Invalidate();
        }

        private void InnerPane_Enter(object sender, EventArgs e)
        {
            ;
        }

        private void InnerPane_Validated(object sender, EventArgs e)
        {
            ;
        }

        private void InnerPane_Move(object sender, EventArgs e)
        {
            ;
        }

        private void InnerPane_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ;
        }

        private void InnerPane_Validating(object sender, CancelEventArgs e)
        {
            ;
        }

        private void InnerPane_MouseMove(object sender, MouseEventArgs e)
        {
            ;
        }

        private void InnerPane_MouseCaptureChanged(object sender, EventArgs e)
        {
            ;
        }

        private void InnerPane_ImeModeChanged(object sender, EventArgs e)
        {
            ;
        }

        private void InnerPane_MouseClick(object sender, MouseEventArgs e)
        {
            ;
        }

        /// <summary>
        /// Disposing the container also disposes timer1, which stops its ticks.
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
        /// Enables the timer at construction, so polling runs for the panel's whole life; it also
        /// sets the transparent background and the 503x452 default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // InnerPane
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Size = new System.Drawing.Size(503, 452);
            this.ImeModeChanged += new System.EventHandler(this.InnerPane_ImeModeChanged);
            this.MouseCaptureChanged += new System.EventHandler(this.InnerPane_MouseCaptureChanged);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.InnerPane_PreviewKeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InnerPane_MouseMove);
            this.Validated += new System.EventHandler(this.InnerPane_Validated);
            this.Click += new System.EventHandler(this.InnerPane_Click);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.InnerPane_Validating);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.InnerPane_Scroll);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.InnerPane_MouseClick);
            this.Enter += new System.EventHandler(this.InnerPane_Enter);
            this.Move += new System.EventHandler(this.InnerPane_Move);
            this.ResumeLayout(false);
        }
    }
}
