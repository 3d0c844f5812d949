using System;
using System.Drawing;
using TALSADEX;
using Xunit;

public class ThemeTests : IDisposable
{
    int raised;

    void Count() => raised++;

    public ThemeTests()
    {
        ThemeManager.ThemeChanged += Count;
    }

    public void Dispose()
    {
        Ui.Theme(dark: false);
        ThemeManager.ThemeChanged -= Count;
    }

    [Fact]
    public void InitializeSwapsToTheDarkPaletteFromTheRegistryAndRaisesThemeChanged()
    {
        Ui.Theme(dark: true);
        Assert.Equal(AppTheme.Dark, ThemeManager.CurrentAppTheme);
        Assert.Equal(Color.FromArgb(30, 30, 30), ThemeManager.Colors.Form.BackColor);
        Assert.Equal(1, raised);

        ThemeManager.ApplyCurrentTheme();
        Assert.Equal(2, raised);

        Ui.Theme(dark: false);
        Assert.Equal(AppTheme.Light, ThemeManager.CurrentAppTheme);
        Assert.Equal(Color.White, ThemeManager.Colors.Form.BackColor);
    }

    [Fact]
    public void ThemeChangedIsRaisedOnlyWhenTheDetectedThemeReallyChanges()
    {
        Ui.Theme(dark: false);
        Assert.Equal(0, raised);
        Ui.Theme(dark: true);
        Ui.Theme(dark: true);
        Assert.Equal(1, raised);
        Ui.Theme(dark: false);
        Assert.Equal(2, raised);
    }

    [Fact]
    public void StateColorPrefersHoveredThenEnabledThenDisabled()
    {
        var colors = new StateColor(Color.Green, Color.Gray, Color.Red);
        Assert.Equal(Color.Red, colors.Get(new StateColor.State { Enabled = false, Hovered = true }));
        Assert.Equal(Color.Green, colors.Get(new StateColor.State { Enabled = true }));
        Assert.Equal(Color.Gray, colors.Get(new StateColor.State()));
    }

    [Fact]
    public void PalettesCarryTheirLogosAndReadableSelectionColours()
    {
        Assert.Equal(SystemColors.HighlightText, ThemePalette.GetColorsForTheme(AppTheme.HighContrast).ComboBox.SelectionForeColor);
        Ui.Shows("intel_logo", ThemePalette.GetColorsForTheme(AppTheme.Light).IntelLogo.IntelLogo);
        Ui.Shows("intel_logo_high_contrast", ThemePalette.GetColorsForTheme(AppTheme.Dark).IntelLogo.IntelLogo);
    }
}
