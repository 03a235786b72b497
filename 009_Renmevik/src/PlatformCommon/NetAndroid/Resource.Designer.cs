namespace PlatformCommon.NetAndroid {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Microsoft.Android.Resource.Designer", "16.0.5.2")]
	public class Resource : _Microsoft.Android.Resource.Designer.Resource {
		public Resource()
        {
		}
	}
}
