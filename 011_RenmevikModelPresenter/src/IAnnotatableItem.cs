/*
 * Declares an item that carries audio comments, textual annotations, an annotation count and an
 * author signature, and that raises property-change notifications. Each add, remove or update
 * method takes an updateDB flag alongside the item it changes.
 */
using System.ComponentModel;

using Renmevik.Library.Base;


namespace Renmevik.Model.Presenter
{
	/// <summary>
	/// Interface for annotatable items
	/// </summary>
	public interface IAnnotatableItem: INotifyPropertyChanged
	{

		AudioCommentList AudioCommentList
		{
			get;set;
		}

		void AddAudioComment(AudioComment audioComment, bool updateDB);
		void RemoveAudioComment(AudioComment audioComment, bool updateDB);

		int AnnotationCount
		{
			get;set;
		}

		TextualAnnotationList AnnotationList
		{
			get; set;
		}

		void AddAnnotation(TextualAnnotation annotation, bool updateDB);
		void RemoveAnnotation(TextualAnnotation annotation, bool updateDB);
		void UpdateAnnotation(TextualAnnotation annotation, bool updateDB);

		AuthorSignature Signature
		{
			get; set;
		}

		IPresenterContext PresenterContext
		{
			get;
		}
        
	}
}
