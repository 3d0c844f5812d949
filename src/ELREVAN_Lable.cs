/*
 * Shows a label with a fixed light background and an image. It keeps a private enabled flag that
 * only changes the text colour, while the underlying label stays enabled.
 */
namespace TALSADEX
{
    using TALSADEX.Properties;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    public class ELREVAN_Lable : System.Windows.Forms.Label
    {
        #region fields
        private System.ComponentModel.IContainer components;

        private bool enabled = true;
        #endregion fields

        #region constructor(s)
        /// <summary>
        /// BackColor is set again here after InitializeComponent has already applied the same
        /// value.
        /// </summary>
        public ELREVAN_Lable() : base()
        {
            this.InitializeComponent();
            this.BackColor = Color.FromArgb(250, 249, 249);
        }

        public ELREVAN_Lable(IContainer container) : base()
        {
            this.InitializeComponent();
            this.BackColor = Color.FromArgb(250, 249, 249);
        }
        #endregion constructor(s)

        #region properties

        /// <summary>
        /// Hides Control.Enabled: false gives grey text (0x55 per channel) and true gives black.
        /// Every assignment reapplies the colour, even when the value is unchanged.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                base.Enabled = true;

                this.enabled = value;

                if (value == false)
                {
                    this.ForeColor = Color.FromArgb(0x55, 0x55, 0x55);
                }
                else
                {
                    this.ForeColor = Color.Black;
                }

            }
        }
        #endregion properties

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
        /// Sets the inner_pane_center image, which the base label draws along with its text.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ELREVAN_Lable
            // 
            this.BackColor = System.Drawing.Color.FromArgb(250, 249, 249);
            this.Image = Resources.inner_pane_center;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
