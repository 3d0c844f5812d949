/*
 * Holds the app-wide palette and picks HighContrast, Dark or Light from Windows settings. It
 * checks again whenever a user preference changes and raises ThemeChanged only when the chosen
 * theme differs from the last one. Colors starts as the light palette, so it is usable before
 * Initialize runs.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TALSADEX
{
    // Tracks the current theme of the application.
    public static class ThemeManager
    {
        public static ThemeColors Colors { get; private set; } = ThemePalette.GetColorsForTheme(AppTheme.Light);
        //to get the current theme :
        public static AppTheme CurrentAppTheme { get; private set; }

        private static Microsoft.Win32.UserPreferenceChangedEventHandler updateThemeHandler;
        public static event Action ThemeChanged;

        public static void Initialize()
        {
            // The delegate is kept in a field so that Cleanup can remove the same instance from
            // the static SystemEvents list.
            updateThemeHandler = (_, __) => UpdateTheme();
            SystemEvents.UserPreferenceChanged += updateThemeHandler;

            Application.ApplicationExit += (_, __) => Cleanup();

            UpdateTheme();
        }

        public static void Cleanup()
        {
            if (updateThemeHandler != null)
            {
                SystemEvents.UserPreferenceChanged -= updateThemeHandler;
                updateThemeHandler = null;
            }
        }

        //enables manual refresh without depending on windows event
        public static void ApplyCurrentTheme()
        {
            ThemeChanged?.Invoke();
        }

        private static void UpdateTheme()
        {
            AppTheme newTheme;

            // High contrast is checked first, so it overrides the dark-mode setting.
            if (SystemInformation.HighContrast)
            {
                newTheme = AppTheme.HighContrast;
            }
            else if (isOsOnDarkTheme())
            {
                newTheme = AppTheme.Dark;
            }
            else
            {
                newTheme = AppTheme.Light;
            }

            // Preference events that leave the theme unchanged neither replace Colors nor notify
            // listeners.
            if (newTheme != CurrentAppTheme)
            {
                CurrentAppTheme = newTheme;

                // Replace colors with new theme
                Colors = ThemePalette.GetColorsForTheme(newTheme);

                // Trigger all forms to re-apply theme
                ApplyCurrentTheme();
            }
        }

        private static bool isOsOnDarkTheme()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(
                    @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize"))
                {
                    object value = key?.GetValue("AppsUseLightTheme");

                    if (value is int)
                    {
                        // A missing key, a missing value, a non-integer value or any exception all
                        // read as not dark.
                        return (int)value == 0; // apps use the dark theme when the light theme is off
                    }

                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
