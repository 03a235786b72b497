using Android.Widget;
using Renmevik.Common;

namespace Renmevik.MonoX
{
	/// <summary>
	/// The syntax validator of a password field: a password weaker than the validator's minimal
	/// strength shows as an error too.
	/// </summary>
	public class EditTextPasswordValidator : EditTextSyntaxValidator
	{
		public EditTextPasswordValidator (EditText editText, IPasswordValidator validator)
			: base (editText, validator)
		{
		}
	}
}
