using System.Linq;

namespace Renmevik.Common
{
	/// <summary>
	/// A syntax validator that also measures the password: a password weaker than MinimalStrength
	/// is invalid and reported with the description given.
	/// </summary>
	public class PasswordValidator : SyntaxValidator, IPasswordValidator
	{
		const int MIN_LENGTH = 6;

		readonly string m_tooWeakDescription;

		public PasswordValidator (string tooWeakDescription)
		{
			m_tooWeakDescription = tooWeakDescription;
		}

		public PasswordStrength MinimalStrength { get; set; } = PasswordStrength.Basic;

		/// <summary>
		/// Longer is stronger; digits, other signs and both cases together make it optimal.
		/// </summary>
		public PasswordStrength Strength
		{
			get
			{
				string input = Input;
				if (string.IsNullOrEmpty (input))
					return PasswordStrength.NotDefined;
				if (input.Length < MIN_LENGTH / 2)
					return PasswordStrength.TooShort;
				if (input.Length < MIN_LENGTH)
					return PasswordStrength.Weak;
				if (input.Any (char.IsDigit) && input.Any (char.IsUpper) && input.Any (char.IsLower) && input.Any (c => !char.IsLetterOrDigit (c)))
					return PasswordStrength.Optimal;
				return input.Length > 10 ? PasswordStrength.Strong : PasswordStrength.Basic;
			}
		}

		bool ISyntaxValidator.IsValid
		{
			get { return IsValid && Strength >= MinimalStrength; }
		}

		string[] ISyntaxValidator.Violations
		{
			get { return Strength >= MinimalStrength ? Violations : Violations.Append (m_tooWeakDescription).ToArray (); }
		}
	}
}
