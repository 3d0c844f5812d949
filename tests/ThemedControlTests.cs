using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TALSADEX;
using Xunit;

public class ThemedControlTests
{
    [Fact]
    public void ControlsFollowEveryThemeChangeUntilDisposed()
    {
        var form = new ELREVAN_Form();
        var label = new ELREVAN_Label();
        var caption = new ELREVAN_Label { Font = new Font("Arial", 12, FontStyle.Bold) };
        var panel = new ELREVAN_Panel();
        var table = new ELREVAN_TableLayoutPanel();
        var list = new ELREVAN_ListBox();
        var link = new ELREVAN_LinkLabel();
        var combo = new ELREVAN_ComboBox();
        var button = new ELREVAN_Button("Arial");
        var tabs = new ELREVAN_TabControl("Arial");
        var disposed = new ELREVAN_Panel();
        Assert.Equal(Color.White, panel.BackColor);
        disposed.Dispose();
        try
        {
            Ui.Theme(dark: true);
            var dark = ThemeManager.Colors;
            Assert.Equal(dark.Form.BackColor, form.BackColor);
            Assert.Equal(dark.Label.ForeColor, label.ForeColor);
            Assert.Equal(dark.Label.CaptionForeColor, caption.ForeColor);
            Assert.Equal(dark.Panel.BackColor, panel.BackColor);
            Assert.Equal(dark.TableLayoutPanel.BackColor, table.BackColor);
            Assert.Equal(dark.ListBox.SelectionBackColor, list.SelectionBackColor);
            Assert.Equal(dark.LinkLabel.LinkColor, link.LinkColor);
            Assert.Equal(dark.ComboBox.BorderColor, combo.BorderColor);
            Assert.Equal(dark.Button.BackColor.Enabled, button.BackColor);
            Assert.Equal(dark.TabControl.ActiveTabForeColor, tabs.ActiveTabForeColor);
            Assert.Equal(Color.White, disposed.BackColor);
        }
        finally
        {
            Ui.Theme(dark: false);
        }
        Assert.Equal(Color.White, panel.BackColor);
        Assert.Equal(ThemeManager.Colors.Label.CaptionForeColor, caption.ForeColor);
    }

    [Fact]
    public void ButtonFitsItsTextBetweenMinimumAndMaximumSize()
    {
        var button = new ELREVAN_Button("Arial") { Text = "OK", Parent = new Panel() };
        Assert.Equal(new Size(97, 29), button.Size);

        button.Text = new string('W', 30);
        Assert.True(button.Width > 200, "width " + button.Width);
        Assert.Equal(29, button.Height);

        button.MaximumSize = new Size(150, 29);
        Assert.InRange(button.Width, 98, 150);
        Assert.Equal(29, button.Height);
    }

    [Fact]
    public void ButtonRecoloursOnHoverAndDisable()
    {
        var button = new ELREVAN_Button("Arial");
        var colors = ThemeManager.Colors.Button;
        Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
        Assert.Equal(colors.BackColor.Hovered, button.BackColor);
        Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
        button.Enabled = false;
        Assert.Equal(colors.BackColor.Disabled, button.BackColor);
        Assert.Equal(colors.ForeColor.Disabled, button.ForeColor);
    }

    [Fact]
    public void ComboBoxWidensToItsLongestItem()
    {
        var combo = new ELREVAN_ComboBox();
        combo.Items.Add("A");
        combo.MinimumSize = new Size(150, 0);
        Assert.Equal(150, combo.Width);

        Action<object, string> widensTo = (item, shown) =>
        {
            combo.Items.Add(item);
            combo.MinimumSize = new Size(150, 0);
            int text;
            using (var g = combo.CreateGraphics())
            {
                text = (int)Math.Ceiling(g.MeasureString(shown, combo.Font).Width);
            }
            Assert.Equal(combo.Padding.Left + text + combo.Padding.Right * 2, combo.Width);
        };
        string longest = new string('W', 40);
        widensTo(longest, longest);
        // A DictionaryEntry is measured by the Value it shows.
        longest = new string('W', 50);
        widensTo(new DictionaryEntry("key", longest), longest);
    }

    [Fact]
    public void ComboBoxPaintsItsFaceAndShowsTheValueOfDictionaryEntries()
    {
        var combo = new ELREVAN_ComboBox { Size = new Size(120, 24) };
        combo.Items.Add(new DictionaryEntry("key", "Shown"));
        combo.Items.Add("Shown");
        Assert.Equal(combo.BorderColor, Ui.Paint(combo).GetPixel(0, 0));

        Func<int, DrawItemState, Bitmap> draw = (index, state) =>
        {
            var bitmap = new Bitmap(120, 20);
            using (var g = Graphics.FromImage(bitmap))
            {
                Ui.Raise(combo, "OnDrawItem", new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 120, 20), index, state, combo.ForeColor, combo.BackColor));
            }
            return bitmap;
        };
        Bitmap entry = draw(0, DrawItemState.None), text = draw(1, DrawItemState.None);
        for (int x = 0; x < 120; x++)
            for (int y = 0; y < 20; y++)
                Assert.Equal(text.GetPixel(x, y), entry.GetPixel(x, y));
        Assert.Equal(combo.SelectionBackColor, draw(1, DrawItemState.Selected).GetPixel(119, 0));
    }

    [Fact]
    public void TabControlPaintsActiveAndInactiveTabs()
    {
        var tabs = new ELREVAN_TabControl("Arial") { Size = new Size(300, 200) };
        tabs.TabPages.Add("One");
        tabs.TabPages.Add("Two");
        tabs.ActiveTabBackColor = Color.Red;
        tabs.InactiveTabBackColor = Color.Blue;
        tabs.CreateControl();
        var bitmap = Ui.Paint(tabs);
        Rectangle first = tabs.GetTabRect(0), second = tabs.GetTabRect(1);
        Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(first.X + 3, first.Y + 3).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(second.X + 3, second.Y + 3).ToArgb());
    }

    [Fact]
    public void LinkLabelWithoutLinePaintsPlainText()
    {
        var parent = new Panel { Size = new Size(200, 120) };
        var link = new ELREVAN_LinkLabel { Text = "Details", HasLine = false, Size = new Size(100, 30), Parent = parent };
        Assert.True(Ui.Count(Ui.Paint(link), link.ForeColor) > 0);
    }
}
