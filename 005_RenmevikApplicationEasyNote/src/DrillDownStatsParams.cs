/*
 * Bundles a stats builder, a matched document and a keyword list into one mutable object whose
 * public fields all start null.
 */
using Renmevik.Model.Presenter;
using Renmevik.Library;
using Renmevik.Application.EasyNote.Base;

namespace Renmevik.Application.EasyNote
{
	public class DrillDownStatsParams
	{
		public StatsBuilder StatsBuilder = null;
		public IPresenterItemMatch Document = null;
		public IKeywordList Keyword = null;
	}
}
