namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// A collection a document can be uploaded to.
	/// </summary>
	public interface IUploadableCollectionViewModel
	{
		long Id { get; }
		long PoolId { get; }
		string Name { get; }
	}
}
