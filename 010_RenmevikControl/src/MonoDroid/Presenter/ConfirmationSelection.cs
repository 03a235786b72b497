using AndroidX.AppCompat.App;
using Android.OS;
using Android.Runtime;
using Android.Content;

namespace Renmevik.Control.MonoDroid.Presenter
{
	/// <summary>
	/// Selection.
	/// </summary>
	enum ConfirmationSelection {
		/// <summary>
		/// The positive.
		/// </summary>
		Positive,
		/// <summary>
		/// The negative.
		/// </summary>
		Negative,
		/// <summary>
		/// The neutral.
		/// </summary>
		Neutral
	};
}
