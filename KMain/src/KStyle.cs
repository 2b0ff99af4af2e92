using System.Drawing;

namespace KMain
{
    /// <summary>
    /// Program identity and the colour theme shared by the K windows and controls. The program fills the
    /// K_PORGRAM_* strings at start; the colours hold the theme from the first use on, so controls built
    /// before SetStyle is called (field initialisers) still get valid colours.
    /// </summary>
    public static class KStyle
    {
        public enum K_STYLES { DARK_RED }
        public enum K_CATEGORY { SEA }

        public static string K_PORGRAM_NAME = "";
        public static string K_PORGRAM_FULL_NAME = "";
        public static string K_PORGRAM_VERSION = "";
        public static string K_PORGRAM_RELEASE_DATE = "";

        public static Color K_STYE_BUTTON_NORMAL;
        public static Color K_STYE_BUTTON_OVER;
        public static Color K_STYE_BUTTON_DISABLE;
        public static Color K_STYE_TOGGLE_DISABLED;
        public static Color K_STYLE_BUTTON_SHADOW;
        public static Color K_STYLE_BUTTON_SHADOW_LINE;
        public static Color K_STYLE_BUTTON_SHADOW_OUTLINE;
        public static Color K_STYLE_ERROR_COLOR;
        // Title bar and window frame, and the tint at the bottom of the window background.
        internal static Color K_STYLE_TITLE_COLOR;
        internal static Color K_STYLE_BACK_COLOR;

        static KStyle()
        {
            SetStyle(K_STYLES.DARK_RED, K_CATEGORY.SEA);
        }

        /// <summary>
        /// Selects the colour theme. The only style is dark red (buttons and title bar); the category
        /// (sea) gives the light blue tint of the window background.
        /// </summary>
        public static void SetStyle(K_STYLES style, K_CATEGORY category)
        {
            K_STYE_BUTTON_NORMAL = Color.FromArgb(170, 22, 36);
            K_STYE_BUTTON_OVER = Color.FromArgb(212, 62, 74);
            K_STYE_BUTTON_DISABLE = Color.FromArgb(200, 200, 200);
            K_STYE_TOGGLE_DISABLED = Color.FromArgb(185, 185, 185);
            K_STYLE_BUTTON_SHADOW = Color.FromArgb(150, 150, 150);
            K_STYLE_BUTTON_SHADOW_LINE = Color.FromArgb(236, 236, 236);
            K_STYLE_BUTTON_SHADOW_OUTLINE = Color.FromArgb(140, 140, 140);
            K_STYLE_ERROR_COLOR = Color.FromArgb(204, 0, 0);
            K_STYLE_TITLE_COLOR = Color.FromArgb(120, 14, 26);
            K_STYLE_BACK_COLOR = Color.FromArgb(208, 228, 240);
        }
    }
}
