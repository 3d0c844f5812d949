/*
 * A CheckBox whose look comes from a white background with a stretched image, with
 * UseVisualStyleBackColor false so BackColor applies; both constructors only run
 * InitializeComponent and ignore the container argument.
 */
using System.Drawing;
using System.Windows.Forms;
using TALSADEX.Properties;

namespace TALSADEX
{
	public class ELREVAN_CheckBox : CheckBox
	{
		#region private members
		private System.ComponentModel.IContainer components;
		#endregion

		#region Custom Code
		#endregion
		#region Component Designer generated code
		public ELREVAN_CheckBox()
			: base()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		public ELREVAN_CheckBox(System.ComponentModel.IContainer container)
			: base()
		{
			InitializeComponent();
		}
		#region Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ELREVAN_CheckBox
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
