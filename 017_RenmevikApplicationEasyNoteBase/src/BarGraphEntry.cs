/*
 * Holds one bar of a bar graph: label, two counts, range, style and keyword, with a percentage
 * text taken from the second count over the range.
 */
using System;

using Renmevik.Library;
using Renmevik.Common;

using Renmevik.Control.Presenter;
using Renmevik.Windows;

namespace Renmevik.Application.EasyNote.Base
{
    public class BarGraphEntry
    {
        public string Label { get; set; }
        public int Count { get; set; }
        public int Count2 { get; set; }
        public int Range { get; set; }
        public bool IsBold { get; set; }
        public Renmevik.Control.Presenter.Color Color{ get; set; }
        public IKeywordList Keyword { get; set; }
        /// <summary>
        /// The percentage is truncated, not rounded: with Count2 = 1 and Range = 3, 1 * 100.0 / 3 =
        /// 33.3, which becomes "33%".
        /// </summary>
        public string StatsForDisplay { get { return string.Format("{0}%",(int)(Count2*100.0f / Range)); } }
    }

}
