namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// A collection a document can be uploaded to.
	/// </summary>
	public interface IUploadableCollectionViewModel
	{
		long PoolId { get; }
	}
}
