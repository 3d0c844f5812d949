using System;
using System.Drawing;
using System.Windows.Forms;
using TALSADEX;
using Xunit;

public class SkinnedLabelAndPaneTests
{
    [Fact]
    public void LableOwnEnabledGivesOpaqueGreyText()
    {
        var label = new ELREVAN_Lable { Text = "Name" };
        label.Enabled = false;
        Assert.True(((Control)label).Enabled);
        Assert.Equal(Color.FromArgb(255, 0x55, 0x55, 0x55), label.ForeColor);
        label.Enabled = true;
        Assert.Equal(Color.Black, label.ForeColor);
    }

    [Fact]
    public void LinkLableDrawsTextAndUnderlineInTheColourOfItsState()
    {
        var link = new ELREVAN_LinkLable { Text = "Open the file", Size = new Size(150, 30), OverrideOnPaint = true,
            LinkColor = Color.FromArgb(0, 0, 200), ActiveLinkColor = Color.FromArgb(200, 0, 0) };
        var bitmap = Ui.Paint(link);
        Assert.True(Ui.Count(bitmap, link.LinkColor) > 20);
        Assert.Equal(0, Ui.Count(bitmap, link.ActiveLinkColor));
        int underline = 0;
        for (int y = 0; y < bitmap.Height; y++)
            underline = Math.Max(underline, Ui.Count(bitmap, link.LinkColor, y));
        Assert.True(underline > 50, "longest row " + underline);

        Ui.Raise(link, "OnMouseDown", Ui.Mouse(5, 5));
        bitmap = Ui.Paint(link);
        Assert.True(Ui.Count(bitmap, link.ActiveLinkColor) > 20);
        Assert.Equal(0, Ui.Count(bitmap, link.LinkColor));
    }

    [Fact]
    public void BlueLinkLableBlocksClicksWhileNotLinkedAndMarksItsSelection()
    {
        var link = new ELREVAN_BlueLinkLable { Text = "Item", MaxWidth = 180 };
        int clicks = 0;
        link.Click += (s, e) => clicks++;
        link.LinkState(false);
        Ui.Raise(link, "OnClick", EventArgs.Empty);
        Assert.Equal(0, clicks);
        Assert.Equal(LinkBehavior.NeverUnderline, link.LinkBehavior);
        link.LinkState(true);
        Ui.Raise(link, "OnClick", EventArgs.Empty);
        Assert.Equal(1, clicks);
        var designed = new ELREVAN_BlueLinkLable(new System.ComponentModel.Container());
        designed.Click += (s, e) => clicks++;
        Ui.Raise(designed, "OnClick", EventArgs.Empty);
        Assert.Equal(2, clicks);

        int length = link.LinkArea.Length;
        link.SetSelection();
        Assert.Equal(180, link.Width);
        Assert.Equal(BorderStyle.FixedSingle, link.BorderStyle);
        Assert.Equal(Color.FromArgb(210, 219, 229), link.BackColor);
        Assert.Equal(length + 10, link.LinkArea.Length);
        link.ClearSelection();
        Assert.Equal(BorderStyle.None, link.BorderStyle);
        Assert.Equal(Color.FromArgb(250, 249, 249), link.BackColor);
        Assert.Equal(Color.Black, link.LinkColor);
    }

    [Fact]
    public void CheckBoxAndRadioButtonSitOnTheInnerPaneImage()
    {
        Ui.Shows("inner_pane_center", new ELREVAN_CheckBox().BackgroundImage);
        Ui.Shows("inner_pane_center", new ELREVAN_RadioButton().BackgroundImage);
    }

    [Fact]
    public void InnerPanePaintsARoundedFilledAndBorderedRectangle()
    {
        var pane = new InnerPane { Size = new Size(100, 60), FillColor = Color.Yellow, BorderColor = Color.Blue, RoundCorners = 10 };
        Ui.Raise(pane, "OnScroll", new ScrollEventArgs(ScrollEventType.EndScroll, 0));
        var bitmap = Ui.Paint(pane);
        Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(50, 30).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(50, 0).ToArgb());
        Assert.Equal(0, bitmap.GetPixel(0, 0).A);
    }

    [Fact]
    public void InnerPaneKeepsRoundCornersWithinOneToTwentyFive()
    {
        var pane = new InnerPane { RoundCorners = 100 };
        Assert.Equal(25, pane.RoundCorners);
        pane.RoundCorners = 0;
        Assert.Equal(1, pane.RoundCorners);
        pane.RoundCorners = 12;
        Assert.Equal(12, pane.RoundCorners);
    }

    [Fact]
    public void TabControlUsesItsSchemaColoursDrawsItsTabsAndPlacesTheBackgroundPanels()
    {
        var tabs = new ELREVANTabControl { Location = new Point(10, 20), Size = new Size(300, 200) };
        tabs.TabPages.Add("One");
        tabs.TabPages.Add("Two");
        Assert.Equal(Color.FromArgb(86, 126, 185), tabs.SelectedTabBackgroundColor);
        tabs.SelectedTabBackgroundColor = Color.Red;
        Assert.Equal(Color.FromArgb(86, 126, 185), tabs.SelectedTabBackgroundColor);
        tabs.TabSchema = ELREVANTabControl.Schema.NONE;
        tabs.SelectedTabBackgroundColor = Color.Red;
        Assert.Equal(Color.Red, tabs.SelectedTabBackgroundColor);
        tabs.TabTextColor = Color.Black;

        var tab = new Rectangle(50, 2, 60, 20);
        Func<Bitmap> draw = () =>
        {
            var drawn = new Bitmap(300, 200);
            using (var g = Graphics.FromImage(drawn))
            {
                Ui.Raise(tabs, "OnDrawItem", new DrawItemEventArgs(g, tabs.Font, tab, 1, DrawItemState.None));
            }
            return drawn;
        };
        // Without the panels the drawing stops early, and layout must still go on.
        draw();
        int layouts = 0;
        tabs.Layout += (s, e) => layouts++;
        tabs.PerformLayout();
        Assert.Equal(1, layouts);

        tabs.RightInternalBackground = new Panel();
        tabs.TopInternalBackground = new Panel();
        tabs.TopLeftInternalBackground = new Panel();
        tabs.TopRightInternalBackground = new Panel();
        tabs.LeftInternalBackground = new Panel();
        var bitmap = draw();
        Assert.Equal(tabs.UnSelectedTabBackgroundColor.ToArgb(), bitmap.GetPixel(52, 4).ToArgb());
        Assert.Equal(new Rectangle(10 + 110 + 3, 20 + tabs.ClientRectangle.Y + 3, 300 - 110 - 3, 20), tabs.RightInternalBackground.Bounds);
        Assert.Equal(Color.Red, tabs.LeftInternalBackground.BackColor);

        // Right to left, the title is drawn in the mirrored tab it fills.
        tabs.RightToLeft = RightToLeft.Yes;
        bitmap = draw();
        Assert.Equal(tabs.UnSelectedTabBackgroundColor.ToArgb(), bitmap.GetPixel(300 - 52, 4).ToArgb());
        Assert.True(Ui.Count(bitmap.Clone(new Rectangle(300 - 110, 2, 60, 20), bitmap.PixelFormat), Color.Black) > 0);
    }
}
