/*
 * A LinkLabel with a fixed light background whose Click can be switched off by LinkState. It sets
 * LinkVisited while the pointer moves over it and clears it on leave, so the visited colour acts
 * as a hover colour. SetSelection and ClearSelection switch between a bordered, highlighted look
 * at MaxWidth and the plain look.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX
{
	public class ELREVAN_BlueLinkLable : LinkLabel
	{
		#region private members
		private System.ComponentModel.IContainer components;
		private bool liveLink;
		private int _MaxWidth;
		#endregion

		#region public accessors
		public int MaxWidth
		{
			get { return _MaxWidth;}
			set { _MaxWidth = value;}
		}
		#endregion


		#region constructor
		public ELREVAN_BlueLinkLable()
			{
			InitializeComponent();
			
			this.BackColor = System.Drawing.Color.FromArgb(250,249,249);
			liveLink = true;
		}

		/// <summary>
		/// The container argument is not used; unlike the parameterless constructor, this one sets
		/// the visited and active colours to the same blue.
		/// </summary>
		public ELREVAN_BlueLinkLable( System.ComponentModel.IContainer container )
			: base() 
		{
			InitializeComponent();

			this.BackColor = System.Drawing.Color.FromArgb(250,249,249);
			VisitedLinkColor = System.Drawing.Color.FromArgb(31,112,176);
			ActiveLinkColor = System.Drawing.Color.FromArgb(31,112,176);
			UseCompatibleTextRendering = false;
			liveLink = true;
		}
		#endregion

		/// <summary>
		/// With liveLink false the base method is skipped, so Click is not raised.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{			
			if(liveLink)
				base.OnClick (e);
		}
		private void ELREVAN_BlueLinkLable_MouseLeave(object sender, EventArgs e)
		{
			LinkVisited = false;
		}

		private void ELREVAN_BlueLinkLable_MouseMove(object sender, MouseEventArgs e)
		{
			LinkVisited = true;
		}

		
		public void LinkState(Boolean linked)
		{
			liveLink = linked;
			this.LinkBehavior = linked?LinkBehavior.HoverUnderline:LinkBehavior.NeverUnderline;
		}

		public void SetSelection()
		{
			Size s = this.Size;
			s.Width = MaxWidth;
			this.Size = s;
			this.BorderStyle = BorderStyle.FixedSingle;
			
			this.BackColor = System.Drawing.Color.FromArgb(210,219,229);
			LinkArea linkArea = this.LinkArea;
			// LinkArea is a struct, so it is copied, changed and assigned back; each call adds 10
			// more, so two calls add 20.
			linkArea.Length = linkArea.Length +10;
			LinkArea = linkArea;
		}
		public void ClearSelection()
		{
			Size s = this.Size;
			this.Size = s;
			this.BorderStyle = BorderStyle.None;
			this.BackColor = System.Drawing.Color.FromArgb(250,249,249);
			LinkColor = Color.Black;
			VisitedLinkColor = System.Drawing.Color.FromArgb(31,112,176);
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

		#region Custom Code
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ELREVAN_BlueLinkLable
			// 
			this.MouseLeave += new System.EventHandler(this.ELREVAN_BlueLinkLable_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_BlueLinkLable_MouseMove);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
