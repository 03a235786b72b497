using System;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// The parts of the content a search looks in.
	/// </summary>
	[Flags]
	public enum FilterMask
	{
		None = 0,
		Name = 0x1,
		Keyword = 0x2
	}
}
