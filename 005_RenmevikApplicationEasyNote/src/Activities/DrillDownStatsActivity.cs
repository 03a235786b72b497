/*
 * Shows how one keyword is spread over a notebook. OnCreate reads the drill-down parameters from
 * the application controller and collects the notebook's events that carry the keyword. It then
 * fills three views: a pie with their share of all events, a curve of how they add up over the
 * scenes laid end to end, and one table row per scene, built by CreateSceneRow. If no event
 * matches, only the title is set.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Converters;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Model.Presenter;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Statistics of one keyword of a notebook (ApplicationController.DrillDownStatsParams): the
    /// share of the notebook's events that carry it, how they add up over the notebook's time, and
    /// how many fall in each scene.
    /// </summary>
    [Android.App.Activity(Label = "@string/ApplicationName")]
    public class DrillDownStatsActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.drilldown_stats_activity);
            DrillDownStatsParams p = EasyNoteApp.Current.ApplicationController.DrillDownStatsParams;
            List<IPresenterItemSegment> segments = new MatrixStatsBuilder(p.Document, p.StatsBuilder.TaggingPanel).FindSegments(p.Keyword);
            Title = p.Keyword.Second;
            // With no match, the views stay empty, and segments[0] below is never read.
            if (segments.Count == 0)
                return;
            Renmevik.Control.Presenter.Color color = StyleProvider.GetStandardColor(segments[0].Color);

            PieChartView pie = FindViewById<PieChartView>(Resource.Id.drillDown_pie);
            pie.Color = ColorConverter.ToColor(color);
            // For example, 5 of 20 events gives 360 * 5 / 20 = 90 degrees; the float literal keeps
            // the fraction.
            pie.SweepAngle = 360f * segments.Count / p.Document.SegmentCount;
            pie.SceneSegmentCount = segments.Count.ToString();

            // Scenes follow each other on the time axis; the curve rises by one event at a time.
            long duration = 0;
            // The total length of all scenes, used to scale the curve's x axis to 0..1.
            foreach (IPresenterItemScene scene in p.Document.SceneList)
                duration += scene.CueOut - scene.CueIn;
            var points = new List<Renmevik.Math.Vector2> { new Renmevik.Math.Vector2(0, 0) };
            long offset = 0;
            TableLayout sceneRows = FindViewById<TableLayout>(Resource.Id.drillDown_scenes);
            sceneRows.SetColumnStretchable(2, true);
            foreach (IPresenterItemScene scene in p.Document.SceneList)
            {
                int count = 0;
                foreach (IPresenterItemSegment segment in scene.SegmentList)
                {
                    // A linear search in the matched list, once for every event of every scene.
                    if (segments.Contains(segment))
                    {
                        count++;
                        // x is the event's CueIn plus the length of all earlier scenes, divided by
                        // the total, or 0 if the total is 0. y counts up because the origin is
                        // already in points: with 4 matches, y goes 0.25, 0.5, 0.75, 1.
                        points.Add(new Renmevik.Math.Vector2(duration > 0 ? (double)(offset + segment.CueIn) / duration : 0, (double)points.Count / segments.Count));
                    }
                }
                // Advanced only after this scene's events, so the next scene's points start where
                // this one ends.
                offset += scene.CueOut - scene.CueIn;
                // Range is the total match count, so each bar shows the scene's share of all
                // matches.
                sceneRows.AddView(CreateSceneRow(new BarGraphEntry { Label = scene.Name, Count2 = count, Range = segments.Count, Color = color }));
            }
            FindViewById<GraphView>(Resource.Id.drillDown_graph).AddSerie(points, pie.Color);
        }

        /// <summary>
        /// The scene's name, its count of the keyword's events and a bar of its share.
        /// </summary>
        View CreateSceneRow(BarGraphEntry entry)
        {
            TableRow row = new TableRow(this);
            View label = LayoutInflater.Inflate(Resource.Layout.EasyNoteBarGraphKeyValue, null);
            label.FindViewById<TextView>(Resource.Id.textView).Text = entry.Label;
            row.AddView(label);
            var value = (TextView)LayoutInflater.Inflate(Resource.Layout.EasyNoteBarGraphValue, null);
            value.Text = entry.Count2.ToString();
            row.AddView(value);
            // The bar fills the stretchable column 2 at a fixed height of 40.
            row.AddView(new BarChartView(this) { BarGraph = entry, LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 40) });
            return row;
        }
    }
}
