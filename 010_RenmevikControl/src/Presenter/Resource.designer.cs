namespace Renmevik.Control.Presenter
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.BuildTasks", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
	}
}
