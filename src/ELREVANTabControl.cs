/*
 * Owner-draws the tab headers and border strips of a TabControl in colours chosen by a Schema,
 * then moves up to five caller-supplied Panels over strips around the selected tab. OnDrawItem
 * paints one item and ends with PatchInternalBackground. That method styles the panels until the
 * left one is done and repositions them on every call. Panel positions start from this control's
 * Location, so they are in the parent's coordinates. Right-to-left layout mirrors the header and
 * panel positions, and m_identifierWidth is mirrored whenever the direction flips.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALSADEX.Properties;

using Brush=System.Drawing.Brush;

namespace TALSADEX
{
	public class ELREVANTabControl : TabControl
	{
		#region public enums
		public enum Schema { FamilyWhiteBg = 0, Family = 1, SCS = 2, NONE = 3 }
		#endregion
		#region private members
		private System.ComponentModel.IContainer components;
		private PaintEventHandler m_OnParentPaintHandler;
		private Color m_SelectedTabBackgroundColor = Color.FromArgb(250, 249, 249);
		private Color m_UnSelectedTabBackgroundColor = Color.FromArgb(151, 182, 205);
		private Color foregroundColor = Color.Black;
		private Brush foregroundBrush;
		private Panel m_TopInternalBackground;
		private Panel m_RightInternalBackground;
		private Panel m_TopLeftInternalBackground;
		private Panel m_TopRightInternalBackground;
		private Panel m_LeftInternalBackground;
		private Color panelColor = Color.Transparent;
		private Image panelBackImage = Resources.transparent_highlight;
		/// <summary>
		/// Identifier image and width; the top panel layout uses them only when the width is above
		/// zero and the image is set, while the left panel shows the image whenever it is set.
		/// </summary>
		private Image m_identifierImage;
		private int m_identifierWidth;
		private bool RTL = false;
		
		private bool hasfocus;
		/// <summary>
		/// Becomes true only once the left panel is styled; until then every draw re-applies colour
		/// and image to the panels present.
		/// </summary>
		private bool patched=false;
		
		private Schema schema;
		#endregion

		#region constructor
		public ELREVANTabControl()
		{
			InitializeComponent();

			Init();
			
			// schema still holds its zero default, FamilyWhiteBg, so this replaces the field
			// initialisers with that schema's blue selected colour and white text.
			TabSchema = schema;
			hasfocus = true;
			// To fix a problem with rendering the focus
			this.LostFocus += new EventHandler(ELREVANTabControl_LostFocus);
			this.RightToLeftChanged +=new EventHandler(ELREVANTabControl_RightToLeftChanged);
		}
		#endregion
		private void Init()
		{
			this.DrawMode = TabDrawMode.OwnerDrawFixed;
			m_OnParentPaintHandler = new PaintEventHandler( this.OnParentPaint );
			// Adds 3 to the horizontal padding around each header's text.
			Padding = new System.Drawing.Point(Padding.X + 3, Padding.Y);
			RTL = this.RightToLeft == System.Windows.Forms.RightToLeft.Yes;
			if (RTL)
			{
				// Mirrors the identifier width across the control for right-to-left layout. For
				// example, Location.X 10, client width 300 and width 50 give 20 + 300 - 50 - 1 =
				// 269. Each later change of direction mirrors the current value again.
				m_identifierWidth = Location.X * 2 + this.ClientRectangle.Width - m_identifierWidth - 1;
			}

		}
		private void ELREVANTabControl_RightToLeftChanged(object sender, EventArgs e)
		{
			bool rtl = this.RightToLeft == System.Windows.Forms.RightToLeft.Yes;
			// Mirrors only on a real change, so two flips restore the value: 269 goes back to 20 +
			// 300 - 269 - 1 = 50 with the same Location and width.
			if (rtl != RTL)
			{
				m_identifierWidth = Location.X * 2 + this.ClientRectangle.Width - m_identifierWidth - 1;
			}
			RTL = rtl;
		}
		
		private void OnParentPaint(object sender, PaintEventArgs e)
		{
		}
		
		// Lays the internal background panels over the border the TabControl paints itself.
		void PatchInternalBackground(DrawItemEventArgs e)
		{
			// The positioning below uses all five panels without null checks, so each must be
			// assigned before the first draw; otherwise the exception ends this call inside
			// OnDrawItem's catch.
			if( m_RightInternalBackground != null && !patched)
			{
				this.m_RightInternalBackground.BackColor = this.panelColor;
				this.m_RightInternalBackground.BackgroundImage = this.panelBackImage;
			}

			if( m_TopInternalBackground != null && !patched)
			{
				this.m_TopInternalBackground.BackColor = this.panelColor;
				this.m_TopInternalBackground.BackgroundImage = this.m_identifierImage;
			}

			if( m_TopRightInternalBackground != null && !patched)
			{
				this.m_TopRightInternalBackground.BackColor = this.panelColor;
				this.m_TopRightInternalBackground.BackgroundImage = this.panelBackImage;
			}

			if( m_TopLeftInternalBackground != null && !patched)
			{
				this.m_TopLeftInternalBackground.BackColor = this.panelColor;
				this.m_TopLeftInternalBackground.BackgroundImage = this.panelBackImage;
			}

			if( m_LeftInternalBackground != null  && !patched)
			{
				this.m_LeftInternalBackground.BackColor = this.panelColor;
				this.m_LeftInternalBackground.BackgroundImage = this.panelBackImage;
				patched = true;
			}

			int x;
			int y;
			int width; // width of your interior panel
			int height; // height of your interior panel
			x = 0;
			y = 0;
			width = 0;
			height = 0;

			int borderWidth = 3;
			x = Location.X;
			y = Location.Y;
			// The right panel covers the header row to the right of the last tab. When selected,
			// left to right: Location.X 10, tab X 100 width 80 and client width 300 give x = 190,
			// width = 120 and height = tab height - 6.
			if( e.Index == (this.TabCount-1) )
			{
				if( this.SelectedIndex == e.Index )
				{
					x+= RTL?0:(e.Bounds.X+e.Bounds.Width);
					y += ClientRectangle.Y + borderWidth;
					width = ClientRectangle.Width - (e.Bounds.X+e.Bounds.Width);
					height = e.Bounds.Height-2*borderWidth;

					m_RightInternalBackground.SetBounds(
						x,
						y,
						width,
						height);
				}
				else
				{
					// adjust settings when selected tab is not this tab.
					x+= RTL?0:(e.Bounds.X+e.Bounds.Width+borderWidth);
					y += ClientRectangle.Y + borderWidth;
					width = ClientRectangle.Width - (e.Bounds.X+e.Bounds.Width)-borderWidth;
					height = e.Bounds.Height;

					// When another tab is selected the panel starts 3 pixels further right, keeps
					// the full tab height and is raised above its siblings.
					m_RightInternalBackground.BringToFront();
					m_RightInternalBackground.SetBounds(
						x,
						y,
						width,
						height);
				}
			}

			x = Location.X;
			y = Location.Y;
			// Top-right panel: a 3-pixel strip on the page top to the right of the selected tab.
			if( this.SelectedIndex == e.Index )
			{
				// With an identifier and the first tab selected, the strip starts no further left
				// than the identifier: width 120, tab width 80 and Location.X 10 give x = max(120,
				// 89) = 120. Right to left, it starts at 0 and spans the identifier width.
				if( m_identifierWidth > 0 && m_identifierImage != null && SelectedIndex == 0)
				{
					x = RTL?0:System.Math.Max( m_identifierWidth, x + e.Bounds.Width - 1 );
					width = RTL?m_identifierWidth: this.ClientRectangle.Width - x + 2 + Location.X;
				}
				else
				{
					x+= RTL?0:(e.Bounds.X+e.Bounds.Width-2);
					width = ClientRectangle.Width - (e.Bounds.X+e.Bounds.Width)+2;
				}
				y += ClientRectangle.Y;
				height = borderWidth;
				
				m_TopRightInternalBackground.BringToFront();
				m_TopRightInternalBackground.SetBounds(
					x,
					y,
					width,
					height);
			}

			x = Location.X;
			y = Location.Y;
			// Top panel: the identifier image over the border next to the selected tab, 4 pixels
			// tall, starting one pixel above the page top.
			if( m_identifierWidth > 0 && m_identifierImage != null)
			{
				x = Location.X;
				y = Location.Y;
				
				if( SelectedIndex > 0)
				{
					if( this.SelectedIndex == e.Index )
					{
						m_TopInternalBackground.BringToFront();
						// Left to right, Min takes the shorter of two spans: to the tab's left
						// edge plus the border, or the identifier area from x. Right to left, x is
						// the mirrored tab edge, raised to the identifier width if smaller.
						x = RTL?System.Math.Max(Width+Location.X-e.Bounds.X, m_identifierWidth):x - 2;
						y += ClientRectangle.Y - 1;
						width = RTL?Location.X+Width-x:System.Math.Min( e.Bounds.X + borderWidth, m_identifierWidth - x + 2 );
						height = borderWidth + 1;
						
						m_TopInternalBackground.SetBounds(
							x,
							y,
							width,
							height);
						
						m_TopInternalBackground.Margin = new Padding(0);
					}
				}
				else
				{
					if( this.SelectedIndex == e.Index )
					{
						 m_TopInternalBackground.BringToFront();
						// With the first tab selected, the strip starts 2 pixels before that tab's
						// right edge and ends 2 pixels past the identifier width.
						x = RTL?m_identifierWidth:x + (e.Bounds.X+e.Bounds.Width-2);
						y += ClientRectangle.Y - 1;
						width = RTL?Location.X+Width-x-e.Bounds.Width:m_identifierWidth - x + 2;
						height = borderWidth + 1;
						
						m_TopInternalBackground.SetBounds(
							x,
							y,
							width,
							height);
					}
				}
			}

			x = Location.X;
			y = Location.Y;
			// Top-left panel: the 3-pixel strip left of the selected tab, starting where the top
			// panel's span ends so the two meet.
			if( this.SelectedIndex == e.Index )
			{
				if( m_identifierWidth > 0 && m_identifierImage != null)
				{
					int prevX = x;
					x +=  RTL?Width-e.Bounds.X:System.Math.Min( e.Bounds.X + borderWidth, m_identifierWidth - prevX + 2 );
 					width = RTL?m_identifierWidth-x:e.Bounds.X + borderWidth - System.Math.Min( e.Bounds.X + borderWidth, m_identifierWidth - prevX + 2 );
				}
				else
				{
					// Without an identifier the width is e.Bounds.X, so a tab at X 2 gets a
					// 2-pixel strip; right to left, x is mirrored across Width.
					width = e.Bounds.X + borderWidth - 3;
					if(RTL) x = Width + x - e.Bounds.X;
				}
				y += ClientRectangle.Y;
				height = borderWidth;
				
				m_TopLeftInternalBackground.BringToFront();
				m_TopLeftInternalBackground.SetBounds(
					x,
					y,
					width,
					height);
			}

			// Left panel: a 3-pixel vertical strip on the left edge, or on the client's right edge
			// in right-to-left layout.
			x = RTL?ClientRectangle.Width + Location.X - 3: Location.X;
			y = Location.Y;
			// With the first tab selected, the strip takes the selected colour and no image, and
			// runs from 3 pixels below the top for the tab height minus 3.
			if( this.SelectedIndex == 0 )
			{
				y += ClientRectangle.Y + borderWidth;
				width = borderWidth;
				height = e.Bounds.Height - borderWidth;

				m_LeftInternalBackground.BackColor = m_SelectedTabBackgroundColor;
				// bring to front to force repaint
				m_LeftInternalBackground.BringToFront();

				m_LeftInternalBackground.BackgroundImage = null;
				m_LeftInternalBackground.SetBounds( 
					x,
					y,
					width,
					height);
			}
			else
			{
				// Not the first tab
				if( e.Index != 0 )
				{
					x+= e.Bounds.X;
				}

				width = borderWidth;
				y += ClientRectangle.Y;
				height = e.Bounds.Height + 4;

				// A null image means the first-tab branch ran since the last placement. The strip
				// then gets the identifier image (or the panel image) and is placed once, and
				// later draws leave it alone.
				if (m_LeftInternalBackground.BackgroundImage == null)
				{
					m_LeftInternalBackground.BringToFront();
					m_LeftInternalBackground.BackgroundImage = m_identifierImage!=null?m_identifierImage:this.panelBackImage;
					m_LeftInternalBackground.BackColor = System.Drawing.Color.Transparent;
					m_LeftInternalBackground.SetBounds( 
						x,
						y,
						width,
						height);
				}
			}
		}

		/// <summary>
		/// Layout is suspended for the call and resumed in finally; an exception stops the item
		/// where it is and is discarded.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			try
			{
				this.SuspendLayout();
				TabControl.TabPageCollection myTabs = this.TabPages;

				Font tabFont;
				Brush backBrush;
				if( e.Index == this.SelectedIndex )
				{
					// Only the selected tab gets a new Font, disposed below; e.Font belongs to the
					// caller and is left undisposed.
					tabFont = new Font(e.Font, FontStyle.Regular);
					backBrush = new SolidBrush(this.m_SelectedTabBackgroundColor);
				}
				else
				{
					tabFont = e.Font;
					backBrush = new SolidBrush(this.m_UnSelectedTabBackgroundColor);
				}

				Brush surfaceBrush = new SolidBrush(this.m_SelectedTabBackgroundColor);

				string tabName = myTabs[e.Index].Text;

				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;

				//setting the added/painted tabpages background colour

				this.SelectedTab.BorderStyle = schema==Schema.SCS?BorderStyle.FixedSingle:BorderStyle.None;

				int surfaceHeight = 4;

				Rectangle rect;
				Rectangle cRect = ClientRectangle;
				rect = new Rectangle(
					cRect.X,
					cRect.Y + ItemSize.Height,
					surfaceHeight,
					cRect.Height + 5);

				// With the first tab selected, the left strip also runs beside its header: an
				// ItemSize height of 20 moves y up by 20 and adds 20 to the height.
				if( e.Index == 0 && e.Index == SelectedIndex )
				{
					rect.Y -= this.ItemSize.Height;
					rect.Height += this.ItemSize.Height;
				}

				e.Graphics.FillRectangle(
					backBrush,
					rect);

				rect.X = cRect.X;
				rect.Y = cRect.Y + cRect.Height - surfaceHeight;
				rect.Width = cRect.Width;
				rect.Height = surfaceHeight;
				e.Graphics.FillRectangle(
					backBrush,
					rect);

				rect.X = cRect.X + cRect.Width - surfaceHeight;
				rect.Y = cRect.Y + ItemSize.Height;
				rect.Width = surfaceHeight;
				rect.Height = cRect.Height;
					
				e.Graphics.FillRectangle(
					backBrush,
					rect);

				// The top strip of the page always uses the selected colour so it joins the
				// selected header.
				rect.X = cRect.X;
				rect.Y = cRect.Y + ItemSize.Height;
				rect.Width = cRect.Width;
				rect.Height = surfaceHeight;
					
				e.Graphics.FillRectangle(
					surfaceBrush,
					rect);

				// The Tab title rectangle
				Rectangle tabTitleRect = RTL?new Rectangle(ClientRectangle.Width-e.Bounds.X-e.Bounds.Width, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height-2 ):new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height-2);
				// Unselected headers end at Height + 1, one pixel below their bounds.
				if( e.Index != this.SelectedIndex )
				{
					tabTitleRect.Height+=3;
				}

				// Right to left, the header x is mirrored inside the client area: client width
				// 300, tab X 10 and width 80 give 300 - 10 - 80 = 210.
				e.Graphics.FillRectangle(
					backBrush,
					tabTitleRect);

				// The text goes in the same, already mirrored, rectangle as the fill.
				Rectangle textRect = new Rectangle(tabTitleRect.X, tabTitleRect.Y, tabTitleRect.Width, e.Bounds.Height);

				TextRenderer.DrawText(e.Graphics, tabName, tabFont, textRect, this.foregroundColor);

				sf.Dispose();

				if( e.Index == this.SelectedIndex )
				{
					tabFont.Dispose();
				}
				backBrush.Dispose();

				surfaceBrush.Dispose();

				PatchInternalBackground( e );
			}
			catch (Exception )
			{
			}
			finally
			{
				this.ResumeLayout();
			}
		}

 		/// <summary>
 		/// Repaints only when focus returns after a loss recorded by the LostFocus handler.
 		/// </summary>
 		protected override void OnGotFocus(EventArgs e)
 		{
			if (hasfocus != true) this.Refresh ();
			hasfocus = true;
			
 			base.OnGotFocus (e);
 		}
		/// <summary>
		/// Passes null EventArgs, so GotFocus subscribers receive null.
		/// </summary>
		public void gotFocus ()
		{
			OnGotFocus (null);
		}
		private void ELREVANTabControl_LostFocus(object sender,
			System.EventArgs e)
		{
			hasfocus = false;
			this.Refresh();
		}

		/// <summary>
		/// This override and those below skip the base methods, so the MouseLeave, MouseHover,
		/// MouseEnter, MouseMove and Enter events are not raised.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
		}

		protected override void OnMouseHover(EventArgs e)
		{

		}

		protected override void OnMouseEnter(EventArgs e)
		{
			
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
		}

		protected override void OnEnter(EventArgs e)
		{
		}
		#region Properties
		public PaintEventHandler OnParentPaintHandler
		{
			get
			{
				return m_OnParentPaintHandler;
			}
		}
		
		/// <summary>
		/// Ignored unless TabSchema is NONE, so set that first; switching to NONE keeps the current
		/// colours, while any other schema overwrites them.
		/// </summary>
		public Color SelectedTabBackgroundColor
		{
			get
			{
				return m_SelectedTabBackgroundColor;
			}
			set
			{
				if(TabSchema==Schema.NONE)
					m_SelectedTabBackgroundColor = value;
			}
		}

		public Color TabTextColor
		{
			get
			{
				return foregroundColor;
			}
			set
			{
				if(TabSchema==Schema.NONE)
				{
					foregroundColor = value;
					this.foregroundBrush = new SolidBrush( foregroundColor );
				}
			}
		}

		public Image IdentifierImage
		{
			get
			{
				return m_identifierImage;
			}
			set
			{
				// Accepted under every schema except SCS.
				if (TabSchema==Schema.NONE||TabSchema==Schema.Family||TabSchema==Schema.FamilyWhiteBg)
					m_identifierImage = value;
			}
		}

		public int IdentifierWidth
		{
			get
			{
				return m_identifierWidth;
			}
			// Stored as given; only a later change of RightToLeft mirrors it.
			set
			{
				m_identifierWidth = value;
			}
		}
		public Color UnSelectedTabBackgroundColor
		{
			get
			{
				return m_UnSelectedTabBackgroundColor;
			}
			set
			{
				if(TabSchema==Schema.NONE)
					m_UnSelectedTabBackgroundColor = value;
			}
		}

		/// <summary>
		/// The control sets this panel's colour, image, z-order and bounds but never adds it to a
		/// container.
		/// </summary>
		public Panel RightInternalBackground
		{
			get
			{
				return m_RightInternalBackground;
			}
			set
			{
				m_RightInternalBackground = value;
			}
		}

		public Panel TopInternalBackground
		{
			get
			{
				return m_TopInternalBackground;
			}
			set
			{
				m_TopInternalBackground = value;
			}
		}

		public Panel TopLeftInternalBackground
		{
			get
			{
				return m_TopLeftInternalBackground;
			}
			set
			{
				m_TopLeftInternalBackground = value;
			}
		}

		public Panel TopRightInternalBackground
		{
			get
			{
				return m_TopRightInternalBackground;
			}
			set
			{
				m_TopRightInternalBackground = value;
			}
		}

		public Panel LeftInternalBackground
		{
			get
			{
				return m_LeftInternalBackground;
			}
			set
			{
				m_LeftInternalBackground = value;
			}
		}

		public Schema TabSchema
		{
			get
			{ 
				return schema;
			}
			set{
				schema = value;
				// SCS and FamilyWhiteBg set equal values here; they differ in the selected page's
				// border in OnDrawItem and in IdentifierImage. NONE changes nothing.
				switch(schema)
				{
					case Schema.Family:
						this.m_SelectedTabBackgroundColor = Color.FromArgb(250, 249, 249);
						this.m_UnSelectedTabBackgroundColor = Color.FromArgb(151, 182, 205);
						panelColor = Color.Transparent;
						panelBackImage = Properties.Resources.transparent_highlight;
						this.foregroundBrush = System.Drawing.Brushes.Black;
						this.foregroundColor = Color.Black;
						break;
					case Schema.SCS:
						this.m_SelectedTabBackgroundColor = Color.FromArgb(86, 126, 185);
						this.m_UnSelectedTabBackgroundColor = Color.FromArgb(151, 182, 205);
						panelColor = Color.White;
						panelBackImage = Properties.Resources.inner_pane_center;
						this.foregroundBrush = new System.Drawing.SolidBrush( System.Drawing.Color.White );
						this.foregroundColor = Color.White;
						break;
						case Schema.FamilyWhiteBg:
						m_SelectedTabBackgroundColor = Color.FromArgb(86, 126, 185);
						this.m_UnSelectedTabBackgroundColor = Color.FromArgb(151, 182, 205);
						panelColor = Color.White;
						panelBackImage = Properties.Resources.inner_pane_center;
						this.foregroundBrush = new System.Drawing.SolidBrush( System.Drawing.Color.White );
						this.foregroundColor = Color.White;
						break;
						
					case Schema.NONE:
					default:
						break;
				}
			}
		}
		#endregion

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

		#region Component Designer generated code
		/// <summary>
		/// DrawMode is also set in Init; HotTrack and the 286 x 254 default size come only from
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ELREVANTabControl
			// 
			this.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.HotTrack = true;
			this.Size = new System.Drawing.Size(286, 254);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
