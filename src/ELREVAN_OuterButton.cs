/*
 * A flat button drawn only through background images that track its state: pressed, pointer over,
 * focused, accept button or disabled. The Enabled property hides the base one and keeps
 * base.Enabled true. The button therefore still gets mouse and focus events, while its own flag
 * gates clicks, help and image changes. Whether it is the form's AcceptButton is looked up when
 * the parent changes and on the first paint, and this picks the default or normal variant of each
 * image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALSADEX.Properties;

namespace TALSADEX
{
	public class ELREVAN_OuterButton : Button
	{
		#region Private Members

		private System.ComponentModel.IContainer components;
		private bool enabled = true;
		private bool isAccept;
		private bool acceptDetermined;
		#endregion

		#region Custom Code
		#endregion
		#region Component Designer generated code
		public ELREVAN_OuterButton()
			: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only this constructor applies the state image at once; the parameterless one keeps the
		/// designer image until text, mouse or focus events change it.
		/// </summary>
		public ELREVAN_OuterButton(System.ComponentModel.IContainer container)
			: base()
		{
			InitializeComponent();
			ELREVAN_OuterButton_EnabledChanged(null, null);
		}
		#endregion
		private void ELREVAN_OuterButton_MouseDown(object sender, MouseEventArgs e)
		{
			if (Enabled)
				this.BackgroundImage = Resources.large_pressed24;
		}

		/// <summary>
		/// On release the image returns to the resting state for the current focus and accept
		/// status, the same choice MouseLeave makes.
		/// </summary>
		private void ELREVAN_OuterButton_MouseUp(object sender, MouseEventArgs e)
		{
			if (Enabled)
			{
				if (this.Focused)
				{
					if (isAccept)
						this.BackgroundImage = Resources.large_focus_default24;
					else
						this.BackgroundImage = Resources.large_focus_normal24;
				}
				else
				{
					if (isAccept)
						this.BackgroundImage = Resources.large_default24;
					else
						this.BackgroundImage = Resources.large_normal24;
				}
			}
		}

		private void ELREVAN_OuterButton_MouseLeave(object sender, EventArgs e)
		{
			if (Enabled)
			{
				if (this.Focused)
				{
					if (isAccept)
						this.BackgroundImage = Resources.large_focus_default24;
					else
						this.BackgroundImage = Resources.large_focus_normal24;
				}
				else
				{
					if (isAccept)
						this.BackgroundImage = Resources.large_default24;
					else
						this.BackgroundImage = Resources.large_normal24;
				}
			}
		}

		private void ELREVAN_OuterButton_MouseEnter(object sender, System.EventArgs e)
		{
			if (Enabled)
			{
				if (this.Focused)
				{
					this.BackgroundImage = Resources.large_focus_over24;
				}
				else
				{
					this.BackgroundImage = Resources.large_over24;
				}
			}
		}



		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			try
			{
				if (this.Parent != null)
				{
					// FindForm is null while the parent is not yet on a form, and the catch
					// swallows the exception. isAccept is never reset to false.
					if (this.FindForm().AcceptButton == this)
					{
						isAccept = true;
					}
				}
			}
			catch
			{
			}
		}

		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			if (Enabled)
				base.OnHelpRequested(hevent);
		}

		/// <summary>
		/// acceptDetermined limits the lookup to the first paint that has a parent, even if
		/// FindForm fails there.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pevent)
		{
			if (!acceptDetermined && this.Parent != null)
			{
				try
				{
					if (this.FindForm().AcceptButton == this)

						isAccept = true;
				}
				catch
				{

				}
				acceptDetermined = true;
			}
			base.OnPaint(pevent);
			// NotifyDefault(false) runs on each paint, so the button never takes the native
			// default-button look; the accept look comes from the images.
			NotifyDefault(false);
		}


		private void ELREVAN_OuterButton_EnabledChanged(object sender, EventArgs e)
		{
			// Buttons with empty Text keep their image and TabStop. Otherwise TabStop follows
			// Enabled, and the enabled image is chosen by reusing the MouseLeave handler.
			if (this.Text == "")
				return;
			this.TabStop = Enabled;
			if (Enabled)
			{
				ELREVAN_OuterButton_MouseLeave(sender, e);

				this.ForeColor = System.Drawing.Color.FromArgb(0, 59, 108);
			}
			else
			{
				this.BackgroundImage = Resources.large_disabled24;
				this.ForeColor = System.Drawing.Color.FromArgb(158, 158, 158);
			}
		}
		protected override bool ShowFocusCues
		{
			get
			{
				return false;
			}
		}

		public new bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				// base.Enabled stays true whatever the value, and the handler runs only when the
				// stored flag actually changes.
				base.Enabled = true;
				bool change = enabled != value;
				enabled = value;
				if (change)
					ELREVAN_OuterButton_EnabledChanged(null, null);
			}
		}

		protected override void OnClick(EventArgs e)
		{
			if (Enabled)
				base.OnClick(e);
		}

		private void ELREVAN_OuterButton_Leave(object sender, EventArgs e)
		{
			if (Enabled)
			{
				if (isAccept)
					this.BackgroundImage = Resources.large_default24;
				else
					this.BackgroundImage = Resources.large_normal24;
			}
		}

		private void ELREVAN_OuterButton_Enter(object sender, EventArgs e)
		{
			if (Enabled)
			{
				if (isAccept)
					this.BackgroundImage = Resources.large_focus_default24;
				else
					this.BackgroundImage = Resources.large_focus_normal24;
			}
		}				

		/// <summary>
		/// Re-applies the state whenever Text changes, which also covers Text being set from empty.
		/// </summary>
		private void ELREVAN_OuterButton_TextChanged(object sender, EventArgs e)
		{
			ELREVAN_OuterButton_EnabledChanged(null, null);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELREVAN_OuterButton));
			this.SuspendLayout();
			// 
			// ELREVAN_OuterButton
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.FlatAppearance.BorderSize = 0;
			this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.UseVisualStyleBackColor = false;
			this.TextChanged += new System.EventHandler(this.ELREVAN_OuterButton_TextChanged);
			this.MouseLeave += new System.EventHandler(this.ELREVAN_OuterButton_MouseLeave);
			this.Leave += new System.EventHandler(this.ELREVAN_OuterButton_Leave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_OuterButton_MouseDown);
			this.Enter += new System.EventHandler(this.ELREVAN_OuterButton_Enter);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_OuterButton_MouseUp);
			this.EnabledChanged += new System.EventHandler(this.ELREVAN_OuterButton_EnabledChanged);
			this.MouseEnter += new System.EventHandler(this.ELREVAN_OuterButton_MouseEnter);
			this.ResumeLayout(false);

		}
	}
}
