/*
 * Holds the fields of a new account form. Email and Password have no backing field of their own:
 * they read and write the Input of their validators, so every assignment is the value the checks
 * run on. The other fields are plain properties. IsValid combines both validators' verdicts with
 * the confirmation fields and the terms flag.
 */
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.ViewModel.Publisher.Resources;

namespace Renmevik.ViewModel.Publisher
{
    /// <summary>
    /// The fields of a new account and their checks; the validators follow the e-mail and
    /// password as they are set.
    /// </summary>
    public class AccountInfoViewModel
    {
        private readonly SyntaxValidator m_emailValidator = new SyntaxValidator();
        private readonly PasswordValidator m_passwordValidator = new PasswordValidator(PublisherViewModelStrings.IDS_ACCOUNT_PWDTOOWEAK);

        public AccountInfoViewModel()
        {
            m_emailValidator.AddRule(new SyntaxRule(@"^[^@\s]+@[^@\s]+\.[^@\s]+$", PublisherViewModelStrings.IDS_ACCOUNT_EMAILBADSYNTAX));
            // This rule is added to the strength check the validator was built with; a password
            // containing whitespace, or an empty one, does not match it.
            m_passwordValidator.AddRule(new SyntaxRule(@"^\S+$", PublisherViewModelStrings.IDS_ACCOUNT_PWDBADSYNTAX));
        }

        public string Username { get; set; }
        public string Email { get { return m_emailValidator.Input; } set { m_emailValidator.Input = value; } }
        public string ConfirmEmail { get; set; }
        public string Password { get { return m_passwordValidator.Input; } set { m_passwordValidator.Input = value; } }
        public string ConfirmPassword { get; set; }
        public bool AgreeToTerms { get; set; }
        public ClientAppInfo ClientAppInfo { get; set; }

        public ISyntaxValidator EmailValidator { get { return m_emailValidator; } }
        public IPasswordValidator PasswordValidator { get { return m_passwordValidator; } }

        public string TermsAndConditionsUrl
        {
            get { return "http://www.termsportal.example/Links/TermsAndConditions"; }
        }

        /// <summary>
        /// Both fields pass their checks, the confirmations match and the terms are accepted.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return EmailValidator.IsValid && PasswordValidator.IsValid && Email == ConfirmEmail && Password == ConfirmPassword && AgreeToTerms;
            }
        }
    }
}
