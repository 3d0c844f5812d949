/*
 * A drop-down list with owner-drawn items, a themed border and a minimum width wide enough for its
 * longest item. OnDrawItem draws items and SetSize measures them the same way, with
 * DictionaryEntry items shown by their Value. The size limits the caller sets are kept in fields,
 * and SetSize turns them into the base limits on text, dock or limit changes. ApplyTheme pulls
 * colours from ThemeManager on construction, theme change and enable change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System;
using System.Collections;
using System.Drawing.Drawing2D;

namespace TALSADEX
{
	public class ELREVAN_ComboBox : ComboBox
	{
		/// <summary>
		/// Pixel nudges applied to each list item's text position in OnDrawItem; the left offset
		/// differs by reading direction.
		/// </summary>
		private const int LIST_ITEM_PADDING_TOP_OFFSET = -3;
		private const int LIST_ITEM_PADDING_LEFT_OFFSET_LTR = -3;
		private const int LIST_ITEM_PADDING_LEFT_OFFSET_RTL = -2;
		/// <summary>
		/// Extra pixels added to the drop-down height on top of the item rows.
		/// </summary>
		private const int DROP_DOWN_HEIGHT_PADDING_TOP_OFFSET = 2;
		/// <summary>
		/// The limits the caller sets; SetSize derives the limits actually passed to the base
		/// ComboBox from these.
		/// </summary>
		protected Size minimumSize;
		protected Size maximumSize;

		/// <summary>
		/// Colour of the one-pixel frame drawn by OnPaint.
		/// </summary>
		public Color BorderColor { get; set; }

		/// <summary>
		/// Background and text colours for the selected item in OnDrawItem; ApplyTheme overwrites
		/// them on each theme change.
		/// </summary>
		public Color SelectionBackColor { get; set; }

		public Color SelectionForeColor { get; set; }

		/// <summary>
		/// Row count used in the constructor to size the drop-down.
		/// </summary>
		[DefaultValue(8)]
		public int MaxShownItems { get; set; }


		[AmbientValue(typeof(Size), "0, 0")]
		public new Size MinimumSize
		{
			get { return this.minimumSize; }
			set
			{
				this.minimumSize = value;
				this.SetSize();
			}
		}

		[AmbientValue(typeof(Size), "0, 0")]
		public new Size MaximumSize
		{
			get { return this.maximumSize; }
			set
			{
				this.maximumSize = value;
				this.SetSize();
			}
		}

		public ELREVAN_ComboBox()
			: base()
		{
			// OwnerDrawFixed hands item drawing to OnDrawItem at a fixed ItemHeight, and
			// DropDownList allows only listed values.
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;
			ItemHeight = 20;
			MaxShownItems = 8;
			// 20 * 8 + 2 = 162 pixels: eight rows plus the top padding offset.
			DropDownHeight = (ItemHeight * MaxShownItems) + DROP_DOWN_HEIGHT_PADDING_TOP_OFFSET;
			// The left and right padding feed both the width measurement in SetSize and the text
			// position when painting.
			Padding = new Padding(6, 0, 6, 0);
			SetSize();
			this.Font = new Font("Arial", 12, GraphicsUnit.Pixel);
			ThemeManager.ThemeChanged += ApplyTheme;
			ApplyTheme();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ThemeManager.ThemeChanged -= ApplyTheme;
			}
			base.Dispose(disposing);
		}

		protected override void OnTextUpdate(EventArgs e)
		{
			base.OnTextUpdate(e);
			this.SetSize();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.SetSize();
		}

		protected override void OnDockChanged(EventArgs e)
		{
			base.OnDockChanged(e);
			this.SetSize();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			ApplyTheme();
			// Repaints so the border and text pick up the colours just applied.
			Invalidate();
		}

		protected void SetSize()
		{
			// A docked-fill combo box is sized by its container, so the caller's limits pass
			// through unchanged.
			if (this.Dock == DockStyle.Fill)
			{
				base.MinimumSize = this.MinimumSize;
				base.MaximumSize = this.MaximumSize;
			}
			else
			{
				var g = Graphics.FromHwnd(this.Handle);
				int maxItemWidth = 0;
				foreach (var item in this.Items)
				{
					// Measured as OnDrawItem shows it: DictionaryEntry items by their Value.
					var itemText = item is DictionaryEntry entry ? entry.Value.ToString() : item.ToString();
					var itemTextSize = g.MeasureString(itemText, this.Font);
					// The right padding is counted twice; with padding 6 and text 50.3 wide this
					// gives 6 + 51 + 12 = 69.
					int itemWidth = this.Padding.Left + (int)Math.Ceiling(itemTextSize.Width) + (this.Padding.Right * 2);
					maxItemWidth = Math.Max(maxItemWidth, itemWidth);
				}
				g.Dispose();
				// With no items, maxItemWidth stays 0 and the caller's minimum width is used; only
				// the minimum width can grow, and the height limits stay as set.
				int width = Math.Max(this.MinimumSize.Width, maxItemWidth);
				base.MinimumSize = new Size(width, this.MinimumSize.Height);
				base.MaximumSize = this.MaximumSize;
			}
		}

		private void ApplyTheme()
		{
			// Hover is not tracked for the combo box, so the unhovered colour is always chosen.
			var state = new StateColor.State()
			{
				Enabled = this.Enabled,
				Hovered = false
			};
			BackColor = ThemeManager.Colors.ComboBox.BackColor.Get(state);
			ForeColor = ThemeManager.Colors.ComboBox.ForeColor.Get(state);
			BorderColor = ThemeManager.Colors.ComboBox.BorderColor;
			SelectionBackColor = ThemeManager.Colors.ComboBox.SelectionBackColor;
			SelectionForeColor = ThemeManager.Colors.ComboBox.SelectionForeColor;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (e.Graphics == null)
			{
				return;
			}
			using (var pen = new Pen(BorderColor, 1))
			{
				// Using Width - 1 and Height - 1 keeps the right and bottom edges of the one-pixel
				// frame inside the control.
				e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
			}
			SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);
			// Centres the text vertically below the top padding: a Height of 24 and text 14 high
			// give Y = 0 + 5 = 5.
			int paintY = this.Padding.Top + (this.Height - (int)Math.Ceiling(textSize.Height)) / 2;
			// In right-to-left mode drawing starts Padding.Left in from the right edge, and the
			// DirectionRightToLeft format lays the text out leftwards from there.
			int paintX = this.RightToLeft == RightToLeft.Yes ? this.Width - this.Padding.Left : this.Padding.Left;
			using (var brush = new SolidBrush(this.ForeColor))
			using (var format = this.RightToLeft == RightToLeft.Yes
							? new StringFormat(StringFormatFlags.DirectionRightToLeft)
							: new StringFormat())
			{
				e.Graphics.DrawString(this.Text, this.Font, brush, new Point(paintX, paintY), format);
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			// A negative index means there is no item to draw, so only the base handling runs.
			if (e.Index < 0)
			{
				return;
			}
			// Set the item's background color
			using (var brush = (e.State & DrawItemState.Selected) == DrawItemState.Selected
				? new SolidBrush(SelectionBackColor)
				: new SolidBrush(this.BackColor))
			{
				e.Graphics.FillRectangle(brush, e.Bounds);
			}
			var drawingItem = this.Items[e.Index];
			// DictionaryEntry items show their Value; any other item shows its ToString().
			string displayText = drawingItem is DictionaryEntry entry
				? entry.Value.ToString()
				: drawingItem.ToString();
			// Set the item's text format
			using (var format = this.RightToLeft == RightToLeft.Yes
				? new StringFormat(StringFormatFlags.DirectionRightToLeft)
				: new StringFormat())
			using (var brush = new SolidBrush((e.State & DrawItemState.Selected) == DrawItemState.Selected
				? SelectionForeColor
				: e.ForeColor))
			{
				SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);
				var bounds = e.Bounds;
				// The vertical offset uses the control's height and the measured height of its
				// Text, the same centring OnPaint uses, shifted by LIST_ITEM_PADDING_TOP_OFFSET.
				bounds.Y += this.Padding.Top + LIST_ITEM_PADDING_TOP_OFFSET + ((this.Height - (int)Math.Ceiling(textSize.Height)) / 2);
				// With padding 6, left-to-right text moves right by 6 - 3 = 3 pixels and
				// right-to-left text moves left by 6 - 2 = 4.
				bounds.X += this.RightToLeft == RightToLeft.Yes
					? -(this.Padding.Left + LIST_ITEM_PADDING_LEFT_OFFSET_RTL)
					: this.Padding.Left + LIST_ITEM_PADDING_LEFT_OFFSET_LTR;
				e.Graphics.DrawString(displayText, this.Font, brush, bounds, format);
			}
		}
	}
}
