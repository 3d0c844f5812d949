/*
 * A flat button that sizes itself to its text and takes its colours from ThemeManager. The minimum
 * and maximum sizes the caller sets are kept in private fields. Whenever the text, dock or either
 * limit changes, SetSize combines them with the measured text into the limits actually given to
 * the base Button. ApplyTheme recolours on theme change, enable change and hover, and the font
 * family is pinned to the name passed to the constructor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace TALSADEX
{
	public sealed class ELREVAN_Button : Button
	{
		/// <summary>
		/// Added to the measured text on each axis, and also taken off MaximumSize.Width to give
		/// the wrap width when measuring.
		/// </summary>
		private const int TEXT_PADDING = 20;
		/// <summary>
		/// Font family name given to the constructor; OnFontChanged rebuilds Font with it.
		/// </summary>
		private string _font;
		/// <summary>
		/// True between mouse enter and mouse leave; it feeds the hovered state into ApplyTheme.
		/// </summary>
		private bool _hovered;
		/// <summary>
		/// SetSize reads these caller values rather than the base limits, so repeated calls always
		/// start from what the caller set.
		/// </summary>
		private Size minimumSize;
		private Size maximumSize;

		[System.ComponentModel.AmbientValue(typeof(Size), "0, 0")]
		public new Size MinimumSize
		{
			get { return this.minimumSize; }
			set
			{
				this.minimumSize = value;
				this.SetSize();
			}
		}

		[System.ComponentModel.AmbientValue(typeof(Size), "0, 0")]
		public new Size MaximumSize
		{
			get { return this.maximumSize; }
			set
			{
				this.maximumSize = value;
				this.SetSize();
			}
		}
		public ELREVAN_Button(string fontName)
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			TextAlign = ContentAlignment.MiddleCenter;
			_font = fontName;
			// MaximumSize is set first, so its SetSize call still sees a zero minimum; the
			// explicit SetSize below runs once both limits are in place. A width of 0 leaves the
			// width uncapped.
			MaximumSize = new Size(0, 29);
			MinimumSize = new Size(97, 29);
			SetSize();
			Cursor = Cursors.Default;
			FlatStyle = FlatStyle.Flat;
			ThemeManager.ThemeChanged += ApplyTheme;
			ApplyTheme();
		}

		protected override void Dispose(bool disposing)
		{
			// Detaching from ThemeManager.ThemeChanged stops ApplyTheme from being called on a
			// disposed button.
			if (disposing)
			{
				ThemeManager.ThemeChanged -= ApplyTheme;
			}
			base.Dispose(disposing);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			SetSize();
		}

		protected override void OnDockChanged(EventArgs e)
		{
			base.OnDockChanged(e);
			SetSize();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			ApplyTheme();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			_hovered = true;
			ApplyTheme();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_hovered = false;
			ApplyTheme();
		}

		private void ApplyTheme()
		{
			var state = new StateColor.State()
			{
				Enabled = this.Enabled,
				Hovered = _hovered
			};
			BackColor = ThemeManager.Colors.Button.BackColor.Get(state);
			// The flat style paints its own hover and pressed colours, so both are pinned to the
			// themed hovered colour.
			FlatAppearance.MouseOverBackColor = ThemeManager.Colors.Button.BackColor.Hovered;
			FlatAppearance.MouseDownBackColor = ThemeManager.Colors.Button.BackColor.Hovered;
			ForeColor = ThemeManager.Colors.Button.ForeColor.Get(state);
			FlatAppearance.BorderColor = ThemeManager.Colors.Button.BorderColor.Get(state);
			FlatAppearance.BorderSize = ThemeManager.Colors.Button.BorderSize;
		}

		private void SetSize()
		{
			// When the button fills its container the layout sizes it, so the caller's limits pass
			// through untouched.
			if (this.Dock == DockStyle.Fill)
			{
				base.MinimumSize = this.MinimumSize;
				base.MaximumSize = this.MaximumSize;
			}
			else
			{
				// Reading Handle creates the window handle if it does not exist yet, so this also
				// works during construction.
				var g = Graphics.FromHwnd(Handle);
				var textSize = g.MeasureString(Text, Font, MaximumSize.Width - TEXT_PADDING);
				g.Dispose();
				// Example: text measuring 60 x 15 with a 97 x 29 minimum and a 0 x 29 maximum
				// gives height max(29, 35) = 35, capped to 29, and width max(97, 80) = 97 with no
				// cap.
				int height = Math.Max(MinimumSize.Height, (int)Math.Ceiling(textSize.Height) + TEXT_PADDING);
				if (MaximumSize.Height != 0)
				{
					height = Math.Min(height, MaximumSize.Height);
				}
				int width = Math.Max(MinimumSize.Width, (int)Math.Ceiling(textSize.Width) + TEXT_PADDING);
				if (MaximumSize.Width != 0)
				{
					width = Math.Min(width, MaximumSize.Width);
				}
				// Only the computed height goes into the base minimum and only the computed width
				// into the base maximum; the other components stay as the caller set them.
				base.MinimumSize = new Size(this.MinimumSize.Width, height);
				base.MaximumSize = new Size(width, this.MaximumSize.Height);
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			// Keeps the point size of the new font but forces the family back to the constructor's
			// font name before the base handler runs.
			Font = new Font(_font, Font.SizeInPoints);
			base.OnFontChanged(e);
		}
	}
}
