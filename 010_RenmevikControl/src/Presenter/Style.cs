/*
 * Holds presenter colour data: Color stores RGB bytes and converts to and from "#RRGGBB" text,
 * Colors lists the fixed palette, and Style maps each ColorTag to standard, dark and light shades.
 * The static constructor builds two Style instances, the default and high contrast, each with
 * three eight-entry dictionaries filled from Colors. Lookups by tag or tag name go through the
 * private GetColor methods, which throw InvalidOperationException when a name cannot be parsed or
 * a tag has no entry. The static shortcuts always use DefaultStyle.
 */
namespace Renmevik.Control.Presenter
{
    using Renmevik.Model.Presenter;
    using System;
    using System.Collections.Generic;

    #region Color class
    public class Color
    {
        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }

        /// <summary>
        /// Despite the name, it takes three byte components and does no text parsing. Example:
        /// (158, 54, 0) gives a Color with those channels.
        /// </summary>
        public static Color FromHex(byte r, byte g, byte b)
        {
            var color = new Color();
            color.Red = r;
            color.Green = g;
            color.Blue = b;

            return color;
        }
        public override string ToString()
        {
            // Uppercase two-digit hex per channel. Example: Colors.Red (158, 54, 0) formats as
            // "#9E3600", and black formats as "#000000".
            return ($"#{Red:X2}{Green:X2}{Blue:X2}");
        }

        /// <summary>
        /// Accepts only exactly seven characters with a leading '#'. Each pair is parsed as hex, so
        /// "#9e3600" and "#9E3600" both give 158, 54, 0.
        /// </summary>
        public static bool TryParse(string v, out Color c)
        {
            // c is never null on return. On failure it stays a new Color with all channels 0,
            // because channels are assigned only after all three pairs parse.
            c = new Color();
            var result = false;
            byte r, g, b;
            if (v != null && v.Length == 7 && v[0] == '#' &&
                byte.TryParse(v.Substring(1, 2), System.Globalization.NumberStyles.HexNumber, null, out r) &&
                byte.TryParse(v.Substring(3, 2), System.Globalization.NumberStyles.HexNumber, null, out g) &&
                byte.TryParse(v.Substring(5, 2), System.Globalization.NumberStyles.HexNumber, null, out b))
            { 
                c.Red = r;
                c.Green = g;
                c.Blue = b;
                result = true;
            }
            return result;
        }
    }
    #endregion Color class

    public class Colors
    {
        #region Standard colors

        /// <summary>
        /// These are mutable static fields holding shared Color instances. Style's dictionaries
        /// store the same objects, so changing a channel here changes what every lookup returns.
        /// </summary>
        public static Color Red = Color.FromHex(158, 54, 0);
        public static Color Orange = Color.FromHex(204, 51, 0);
        public static Color Yellow = Color.FromHex(244, 172, 46);
        public static Color Green = Color.FromHex(108, 198, 28);
        public static Color Cyan = Color.FromHex(66, 190, 182);
        public static Color Blue = Color.FromHex(96, 154, 198);
        public static Color Violet = Color.FromHex(95, 78, 116);
        public static Color Magenta = Color.FromHex(98, 98, 98);
        public static Color RedLight = Color.FromHex(187, 115, 77);
        public static Color OrangeLight = Color.FromHex(219, 113, 77);
        public static Color YellowLight = Color.FromHex(247, 197, 109);
        public static Color GreenLight = Color.FromHex(152, 215, 97);
        public static Color CyanLight = Color.FromHex(123, 210, 204);
        public static Color BlueLight = Color.FromHex(144, 184, 215);
        public static Color VioletLight = Color.FromHex(143, 131, 158);
        public static Color MagentaLight = Color.FromHex(145, 145, 145);
        public static Color RedDark = Color.FromHex(128, 32, 0);
        public static Color OrangeDark = Color.FromHex(183, 30, 0);
        public static Color YellowDark = Color.FromHex(238, 144, 27);
        public static Color GreenDark = Color.FromHex(77, 176, 15);
        public static Color CyanDark = Color.FromHex(41, 166, 156);
        public static Color BlueDark = Color.FromHex(66, 123, 167);
        public static Color VioletDark = Color.FromHex(65, 51, 84);
        public static Color MagentaDark = Color.FromHex(68, 68, 68);
        #endregion Standard colors


        #region High contrast colors

        /// <summary>
        /// Same naming pattern as the standard set, but built from full, half and quarter channel
        /// steps (255, 127, 63, 0).
        /// </summary>
        public static Color HighContrastRed = Color.FromHex(255, 0, 0);
        public static Color HighContrastOrange = Color.FromHex(255, 127, 0);
        public static Color HighContrastYellow = Color.FromHex(255, 255, 0);
        public static Color HighContrastGreen = Color.FromHex(0, 255, 0);
        public static Color HighContrastCyan = Color.FromHex(0, 255, 255);
        public static Color HighContrastBlue = Color.FromHex(0, 0, 255);
        public static Color HighContrastViolet = Color.FromHex(127, 0, 255);
        public static Color HighContrastMagenta = Color.FromHex(255, 0, 255);
        public static Color HighContrastRedLight = Color.FromHex(255, 63, 63);
        public static Color HighContrastOrangeLight = Color.FromHex(255, 127, 63);
        public static Color HighContrastYellowLight = Color.FromHex(255, 255, 63);
        public static Color HighContrastGreenLight = Color.FromHex(63, 255, 63);
        public static Color HighContrastCyanLight = Color.FromHex(63, 255, 255);
        public static Color HighContrastBlueLight = Color.FromHex(63, 63, 255);
        public static Color HighContrastVioletLight = Color.FromHex(127, 63, 255);
        public static Color HighContrastMagentaLight = Color.FromHex(255, 63, 255);
        public static Color HighContrastRedDark = Color.FromHex(127, 0, 0);
        public static Color HighContrastOrangeDark = Color.FromHex(127, 63, 0);
        public static Color HighContrastYellowDark = Color.FromHex(127, 127, 0);
        public static Color HighContrastGreenDark = Color.FromHex(0, 127, 0);
        public static Color HighContrastCyanDark = Color.FromHex(0, 127, 127);
        public static Color HighContrastBlueDark = Color.FromHex(0, 0, 127);
        public static Color HighContrastVioletDark = Color.FromHex(63, 0, 127);
        public static Color HighContrastMagentaDark = Color.FromHex(127, 0, 127);
        #endregion High contrast colors
    }

    public class Style
    {
        /// <summary>
        /// Both shared styles are built once in the static constructor and exposed through
        /// DefaultStyle and HighContrastStyle.
        /// </summary>
        private static Style m_defaultStyle;
        private static Style m_highContrastStyle;
        /// <summary>
        /// Each dictionary maps the same eight tags, Red to Magenta; ColorTag.None has no entry in
        /// any of them.
        /// </summary>
        private IDictionary<ColorTag, Color> m_standardColors;
        private IDictionary<ColorTag, Color> m_darkColors;
        private IDictionary<ColorTag, Color> m_lightColors;

        static Style()
        {
            // Each style gets a standard, a dark and a light dictionary, and every lookup method
            // below reads one of these three.
            m_defaultStyle = new Style();
            m_defaultStyle.m_standardColors = new Dictionary<ColorTag, Color>()
            {
                { ColorTag.Red, Colors.Red },
                { ColorTag.Orange, Colors.Orange },
                { ColorTag.Yellow, Colors.Yellow },
                { ColorTag.Green, Colors.Green },
                { ColorTag.Cyan, Colors.Cyan },
                { ColorTag.Blue, Colors.Blue },
                { ColorTag.Violet, Colors.Violet },
                { ColorTag.Magenta, Colors.Magenta }
            };
            m_defaultStyle.m_darkColors = new Dictionary<ColorTag, Color>()
            {
                { ColorTag.Red, Colors.RedDark },
                { ColorTag.Orange, Colors.OrangeDark },
                { ColorTag.Yellow, Colors.YellowDark },
                { ColorTag.Green, Colors.GreenDark },
                { ColorTag.Cyan, Colors.CyanDark },
                { ColorTag.Blue, Colors.BlueDark },
                { ColorTag.Violet, Colors.VioletDark },
                { ColorTag.Magenta, Colors.MagentaDark }
            };
            m_defaultStyle.m_lightColors = new Dictionary<ColorTag, Color>()
            {
                { ColorTag.Red, Colors.RedLight },
                { ColorTag.Orange, Colors.OrangeLight },
                { ColorTag.Yellow, Colors.YellowLight },
                { ColorTag.Green, Colors.GreenLight },
                { ColorTag.Cyan, Colors.CyanLight },
                { ColorTag.Blue, Colors.BlueLight },
                { ColorTag.Violet, Colors.VioletLight },
                { ColorTag.Magenta, Colors.MagentaLight }
            };

            // Uses the same keys as the default style, but with the HighContrast palette entries.
            m_highContrastStyle = new Style();
            m_highContrastStyle.m_standardColors = new Dictionary<ColorTag, Color>()
            {
                { ColorTag.Red, Colors.HighContrastRed },
                { ColorTag.Orange, Colors.HighContrastOrange },
                { ColorTag.Yellow, Colors.HighContrastYellow },
                { ColorTag.Green, Colors.HighContrastGreen },
                { ColorTag.Cyan, Colors.HighContrastCyan },
                { ColorTag.Blue, Colors.HighContrastBlue },
                { ColorTag.Violet, Colors.HighContrastViolet },
                { ColorTag.Magenta, Colors.HighContrastMagenta }
            };
            m_highContrastStyle.m_darkColors = new Dictionary<ColorTag, Color>()
            {
                { ColorTag.Red, Colors.HighContrastRedDark },
                { ColorTag.Orange, Colors.HighContrastOrangeDark },
                { ColorTag.Yellow, Colors.HighContrastYellowDark },
                { ColorTag.Green, Colors.HighContrastGreenDark },
                { ColorTag.Cyan, Colors.HighContrastCyanDark },
                { ColorTag.Blue, Colors.HighContrastBlueDark },
                { ColorTag.Violet, Colors.HighContrastVioletDark },
                { ColorTag.Magenta, Colors.HighContrastMagentaDark }
            };
            m_highContrastStyle.m_lightColors = new Dictionary<ColorTag, Color>()
            {
                { ColorTag.Red, Colors.HighContrastRedLight },
                { ColorTag.Orange, Colors.HighContrastOrangeLight },
                { ColorTag.Yellow, Colors.HighContrastYellowLight },
                { ColorTag.Green, Colors.HighContrastGreenLight },
                { ColorTag.Cyan, Colors.HighContrastCyanLight },
                { ColorTag.Blue, Colors.HighContrastBlueLight },
                { ColorTag.Violet, Colors.HighContrastVioletLight },
                { ColorTag.Magenta, Colors.HighContrastMagentaLight }
            };
        }

        public static Style DefaultStyle
        {
            get
            {
                return m_defaultStyle;
            }
        }

        public static Style HighContrastStyle
        {
            get
            {
                return m_highContrastStyle;
            }
        }


        #region Public interface members
        /// <summary>
        /// The instance lookups use this style's dictionaries, so call them on HighContrastStyle to
        /// get high-contrast shades.
        /// </summary>
        public Color GetStyleStandardColor(ColorTag colorTag)
        {
            return GetColor(colorTag, m_standardColors);
        }

        public Color GetStyleDarkColor(ColorTag colorTag)
        {
            return GetColor(colorTag, m_darkColors);
        }
        public Color GetStyleLightColor(ColorTag colorTag)
        {
            return GetColor(colorTag, m_lightColors);
        }

        public Color GetStyleStandardColor(string color)
        {
            return GetColor(color, m_standardColors);
        }
        public Color GetStyleLightColor(string color)
        {
            return GetColor(color, m_lightColors);
        }
        public Color GetStyleDarkColor(string color)
        {
            return GetColor(color, m_darkColors);
        }

        /// <summary>
        /// Checks only against None and does not consult the dictionaries.
        /// </summary>
        public static bool IsColorDefined(ColorTag colorTag)
        {
            return (colorTag != ColorTag.None);
        }
        /// <summary>
        /// These static shortcuts always read DefaultStyle, whatever style is active elsewhere.
        /// </summary>
        public static Color GetDarkColor(ColorTag colorTag)
        {
            return DefaultStyle.GetStyleDarkColor(colorTag);
        }

        public static Color GetStandardColor(ColorTag colorTag)
        {
            return DefaultStyle.GetStyleStandardColor(colorTag);
        }

        public static Color GetLightColor(ColorTag colorTag)
        {
            return DefaultStyle.GetStyleLightColor(colorTag);
        }

        public static Color GetLightColor(string color)
        {
            return DefaultStyle.GetStyleLightColor(color);
        }
        public static Color GetStandardColor(string color)
        {
            return DefaultStyle.GetStyleStandardColor(color);
        }
        public static Color GetDarkColor(string color)
        {
            return DefaultStyle.GetStyleDarkColor(color);
        }
        #endregion Public interface members

        #region Business private implementation
        private Color GetColor(string color, IDictionary<ColorTag, Color> colors)
        {
            // Null or empty names throw before parsing is attempted.
            if (String.IsNullOrEmpty(color))
            {
                throw new InvalidOperationException("You should not call this method for this value");
            }

            ColorTag colorTag = ColorTag.None;
            // Enum.TryParse is case-sensitive by default and also accepts numeric strings.
            // Example: "Blue" resolves, "blue" throws here, and "None" parses but then throws in
            // the tag lookup.
            if (!Enum.TryParse(color, out colorTag))
            {
                throw new InvalidOperationException("You should not call this method for this value");
            }

            return GetColor(colorTag, colors);
        }

        private Color GetColor(ColorTag colorTag, IDictionary<ColorTag, Color> colors)
        {
            Color color;
            // A tag missing from the chosen dictionary, such as None, throws
            // InvalidOperationException instead of returning null.
            if (!colors.TryGetValue(colorTag, out color))
            {
                throw new InvalidOperationException("You should not call this method for this value");
            }
            return color;
        }

        #endregion Business private implementation
    }  
}
