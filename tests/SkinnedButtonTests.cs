using System;
using System.Drawing;
using System.Windows.Forms;
using TALSADEX;
using Xunit;

public class SkinnedButtonTests
{
    static readonly Color Grey = Color.FromArgb(158, 158, 158);

    static void SetEnabled(Button button, bool enabled) =>
        button.GetType().GetProperty("Enabled", typeof(bool)).SetValue(button, enabled);

    [Theory]
    [InlineData(typeof(ELREVAN_OuterButton), "large_normal24", "large_over24", "large_pressed24", "large_focus_normal24", "large_disabled24")]
    [InlineData(typeof(ELREVAN_MediumOuterButton), "medium_normal", "medium_over", "medium_pressed", "medium_focus", "medium_disabled")]
    [InlineData(typeof(ELREVAN_SmallOuterButton), "n_large_normal", "n_large_over", "n_large_pressed", "n_large_focus", "n_large_disabled")]
    [InlineData(typeof(ELREVAN_WideOuterButton), "w_large_normal", "w_large_over", "w_large_pressed", "w_large_focus", "w_large_disabled")]
    [InlineData(typeof(ELREVAN_WideInnerButton), "W_thin_normal", "W_thin_over", "W_thin_pressed", "W_thin_focus_normal", "W_thin_disabled")]
    [InlineData(typeof(ELREVAN_InnerButton), "thin_normal", "thin_over", "thin_pressed", "thin_focus_normal", "thin_disabled")]
    [InlineData(typeof(ELREVAN_small_Button), "blankbutton", "blankbutton_over", "blankbutton_down", "blankbutton_focus", "blankbutton_dis")]
    public void SkinnedButtonShowsTheImageOfEachState(Type type, string normal, string over, string pressed, string focus, string disabled)
    {
        var button = (Button)Activator.CreateInstance(type);
        button.Text = "Go";
        Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
        Ui.Shows(normal, button.BackgroundImage);
        Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
        Ui.Shows(over, button.BackgroundImage);
        Ui.Raise(button, "OnMouseDown", Ui.Mouse(5, 5));
        Ui.Shows(pressed, button.BackgroundImage);
        Ui.Raise(button, "OnEnter", EventArgs.Empty);
        Ui.Shows(focus, button.BackgroundImage);
        SetEnabled(button, false);
        Ui.Shows(disabled, button.BackgroundImage);
    }

    [Theory]
    [InlineData(typeof(ELREVAN_OuterButton), "large_default24", "large_focus_default24")]
    [InlineData(typeof(ELREVAN_MediumOuterButton), "medium_default", "medium_default_focus")]
    [InlineData(typeof(ELREVAN_SmallOuterButton), "n_large_default", "n_large_default_focus")]
    [InlineData(typeof(ELREVAN_WideOuterButton), "w_large_default", "w_large_default_focus")]
    public void AcceptButtonShowsTheDefaultImages(Type type, string normal, string focus)
    {
        var form = new Form();
        var button = (Button)Activator.CreateInstance(type);
        form.AcceptButton = button;
        form.Controls.Add(button);
        button.Text = "Go";
        Ui.Shows(normal, button.BackgroundImage);
        Ui.Raise(button, "OnEnter", EventArgs.Empty);
        Ui.Shows(focus, button.BackgroundImage);

        var inPanel = (Button)Activator.CreateInstance(type);
        form.AcceptButton = inPanel;
        new Panel { Parent = form }.Controls.Add(inPanel);
        inPanel.Text = "Go";
        Ui.Shows(normal, inPanel.BackgroundImage);
    }

    [Fact]
    public void OwnEnabledKeepsTheBaseEnabledShowsGreyTextAndSwallowsClick()
    {
        var button = new ELREVAN_OuterButton { Text = "Go" };
        int clicks = 0;
        button.Click += (s, e) => clicks++;
        button.Enabled = false;
        Assert.True(((Control)button).Enabled);
        Ui.Shows("large_disabled24", button.BackgroundImage);
        Assert.Equal(Grey, button.ForeColor);
        Assert.False(button.TabStop);
        Ui.Raise(button, "OnClick", EventArgs.Empty);
        Assert.Equal(0, clicks);

        button.Enabled = true;
        Ui.Shows("large_normal24", button.BackgroundImage);
        Assert.Equal(Color.FromArgb(0, 59, 108), button.ForeColor);
        Ui.Raise(button, "OnClick", EventArgs.Empty);
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void InnerButtonThatCanBeWideTakesTheWideImagesPast105Pixels()
    {
        var button = new ELREVAN_InnerButton { Size = new Size(100, 25), CanBeWide = true };
        Ui.Shows("W_thin_normal", button.BackgroundImage);
        Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
        Ui.Shows("thin_over", button.BackgroundImage);
        button.Width = 140;
        Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
        Ui.Shows("W_thin_over", button.BackgroundImage);
    }

    [Fact]
    public void CheckedButtonSwapsToTheCheckedImagesAndDrawsTheCheckMark()
    {
        var button = new ELREVAN_CheckedButton { Size = new Size(120, 40), Text = "Pick" };
        Ui.Shows("large_normal24", button.BackgroundImage);
        button.Checked = true;
        Ui.Shows("checked_btn", button.BackgroundImage);
        var check = Ui.Image("check");
        Assert.Equal(check.GetPixel(0, 0), Ui.Paint(button).GetPixel(120 - check.Width - 2, 2));
        button.Checked = false;
        Assert.NotEqual(check.GetPixel(0, 0), Ui.Paint(button).GetPixel(120 - check.Width - 2, 2));
    }

    [Fact]
    public void CheckedButtonPicksTheCheckedImageOfEachState()
    {
        var button = new ELREVAN_CheckedButton { Checked = true };
        Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
        Ui.Shows("checked_btn_hover", button.BackgroundImage);
        Ui.Raise(button, "OnMouseDown", Ui.Mouse(5, 5));
        Ui.Shows("checked_btn_pressed", button.BackgroundImage);
        Ui.Raise(button, "OnEnter", EventArgs.Empty);
        Ui.Shows("checked_btn_focused", button.BackgroundImage);
        Ui.Raise(button, "OnLeave", EventArgs.Empty);
        Ui.Shows("checked_btn", button.BackgroundImage);
        button.Enabled = false;
        Ui.Shows("large_disabled24", button.BackgroundImage);
        Assert.Equal(Grey, button.ForeColor);
    }

    [Fact]
    public void GreenBlueButtonShowsItsSelectionAndAClickSelectsIt()
    {
        var button = new ELREVAN_GreenBlueWideOuterButton { IsSelected = false };
        Ui.Shows("blue", button.BackgroundImage);
        Assert.Equal(SystemColors.HighlightText, button.ForeColor);
        int clicks = 0;
        button.Click += (s, e) => clicks++;
        Ui.Raise(button, "OnClick", EventArgs.Empty);
        Assert.True(button.IsSelected);
        Ui.Shows("green", button.BackgroundImage);
        Assert.Equal(1, clicks);
        Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
        Ui.Shows("green_mouse_over_1", button.BackgroundImage);

        button.Enabled = false;
        button.IsSelected = false;
        Ui.Raise(button, "OnClick", EventArgs.Empty);
        Assert.False(button.IsSelected);
        Assert.Equal(1, clicks);
    }
}
