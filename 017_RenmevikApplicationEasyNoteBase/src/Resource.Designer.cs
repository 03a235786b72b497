#pragma warning disable 1591

namespace Renmevik.Application.EasyNote.Base {
	
	
	public class Resource : _Microsoft.Android.Resource.Designer.Resource {
	}
}
#pragma warning restore 1591
