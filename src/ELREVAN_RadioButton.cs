/*
 * A radio button preset with a white back colour and a stretched background image; otherwise it
 * behaves as the base control.
 */
namespace TALSADEX
{
    using TALSADEX.Properties;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ELREVAN_RadioButton : System.Windows.Forms.RadioButton
    {

        #region Member Variables

        private IContainer components;

        #endregion

        #region Constructors

        public ELREVAN_RadioButton()
        {
            this.InitializeComponent();
        }

        public ELREVAN_RadioButton(IContainer container)
        {
            this.InitializeComponent();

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
        /// Turning off UseVisualStyleBackColor lets BackColor and the stretched image show instead
        /// of the visual-style background.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ELREVAN_RadioButton
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = Resources.inner_pane_center;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
