namespace Renmevik.Application.EasyNote
{
    /// <summary>
    /// The app's resource ids, under its own namespace.
    /// </summary>
    public class Resource : _Microsoft.Android.Resource.Designer.ResourceConstant
    {
    }
}
