/*
 * Static access point that maps colour tags to standard, light and dark colours through one
 * replaceable Style. The static constructor installs the default style, and each getter delegates
 * to whatever Style holds at call time, so assigning a new Style changes all later lookups. Each
 * shade accepts the tag either as a ColorTag value or as a string.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.Application.EasyNote.Base
{
    public class StyleProvider
    {
        public static Renmevik.Control.Presenter.Style Style { get; set; }

        static StyleProvider()
        {
            Style = Renmevik.Control.Presenter.Style.DefaultStyle;
        }

        public static Renmevik.Control.Presenter.Color GetStandardColor(Renmevik.Model.Presenter.ColorTag colorTag)
        {
            return Style.GetStyleStandardColor(colorTag);
        }

        public static Renmevik.Control.Presenter.Color GetLightColor(Renmevik.Model.Presenter.ColorTag colorTag)
        {
            return Style.GetStyleLightColor(colorTag);
        }

        public static Renmevik.Control.Presenter.Color GetDarkColor(Renmevik.Model.Presenter.ColorTag colorTag)
        {
            return Style.GetStyleDarkColor(colorTag);
        }

        /// <summary>
        /// String overloads pass the tag text unchanged to the current style.
        /// </summary>
        public static Renmevik.Control.Presenter.Color GetStandardColor(string colorTag)
        {
            return Style.GetStyleStandardColor(colorTag);
        }

        public static Renmevik.Control.Presenter.Color GetLightColor(string colorTag)
        {
            return Style.GetStyleLightColor(colorTag);
        }

        public static Renmevik.Control.Presenter.Color GetDarkColor(string colorTag)
        {
            return Style.GetStyleDarkColor(colorTag);
        }
    }
}
