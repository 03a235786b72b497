namespace Renmevik.Library
{
    /// <summary>
    /// A tagging panel template document of the library.
    /// </summary>
    public interface ITaggingTemplate
    {
        System.Guid Guid { get; }

        string Thumbnail { get; set; }

        string MediaRootDir { get; set; }

        Renmevik.Library.Base.TaggingTemplateKindEnum Kind { get; set; }

        string GenerateWebServiceSerializedForm();

        void CreateFromWebServiceSerializedForm(string serializedForm);

        ITaggingTemplate Clone();
    }
}
