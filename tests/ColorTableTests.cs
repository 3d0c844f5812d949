using System.Drawing;
using System.Windows.Forms;
using TALSADEX.GUI_controls;
using Xunit;

public class ColorTableTests
{
    [Fact]
    public void StaticColoursHoldTheirValuesIncludingThoseCopiedFromEarlierFields()
    {
        Assert.Equal(Color.FromArgb(0, 104, 181), ELREVAN_Color.ButtonEnabledBackColor);
        Assert.Equal(Color.FromArgb(0, 74, 134), ELREVAN_Color.LinkLabelVisitedLinkColor);
        Assert.Equal(Color.FromArgb(102, 102, 102), ELREVAN_Color.TabForeColor);
        Assert.Equal(Color.Black, ELREVAN_Color.LinkLabelDisabledForeColor);
        Assert.Equal(Color.White, ELREVAN_Color.PanelBackColor);
        Assert.Equal(Control.DefaultForeColor, ELREVAN_Color.HC_ButtonEnabledBorderColor);
        Assert.Equal(SystemColors.HotTrack, ELREVAN_Color.HC_LinkLabelVisitedLinkColor);
        Assert.Equal(SystemColors.WindowText, ELREVAN_Color.HC_TableLayoutPanelForeColor);
        Assert.True(ELREVAN_Color.HC_ButtonMouseOverBackColor.IsEmpty);
    }
}
