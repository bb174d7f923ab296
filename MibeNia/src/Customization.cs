/*
 * The app's colour scheme. Forms draw their header label in COLOR_FONT on COLOR_MAIN, panels draw
 * their title the other way round; the logo sits on COLOR_LOGO_BG.
 */
using System.Drawing;

namespace MibeNia
{
    public static class Customization
    {
        public static readonly Color COLOR_MAIN = Color.FromArgb(0, 84, 147);
        public static readonly Color COLOR_FONT = Color.White;
        public static readonly Color COLOR_LOGO_BG = Color.White;
    }
}
