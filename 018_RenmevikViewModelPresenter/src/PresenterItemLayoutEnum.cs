using System;

namespace Renmevik.ViewModel.Presenter
{
	/// <summary>
	/// How an item is laid out in a list: flags of the parts shown and where.
	/// </summary>
	[Flags]
	public enum PresenterItemLayoutEnum
	{
		Undefined = 0,
		Name = 0x1,
		Thumbnail = 0x2,
		NameRightThumbnail = Name | Thumbnail | 0x4
	}
}
