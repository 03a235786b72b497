using Android.Widget;
using Renmevik.Common;

namespace Renmevik.MonoX
{
	/// <summary>
	/// Hands each change of the field's text to a view-model validator and shows the rules it
	/// breaks on the field while the text is invalid.
	/// </summary>
	public class EditTextSyntaxValidator
	{
		private readonly EditText m_editText;
		private readonly ISyntaxValidator m_validator;

		public EditTextSyntaxValidator (EditText editText, ISyntaxValidator validator)
		{
			m_editText = editText;
			m_validator = validator;
			m_editText.TextChanged += (sender, e) => Validate ();
		}

		private void Validate ()
		{
			m_validator.Input = m_editText.Text;
			m_editText.SetError (m_validator.IsValid ? null : string.Join ("\n", m_validator.Violations), null);
		}
	}
}
