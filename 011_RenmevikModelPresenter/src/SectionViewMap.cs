/*
 * Dictionary from int keys to SectionView, adding no members.
 */
using System.Collections.Generic;

namespace Renmevik.Model.Presenter
{
	public class SectionViewMap : Dictionary<int , SectionView>
	{
	}
}
