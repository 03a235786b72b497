using System.Net.NetworkInformation;


namespace Renmevik.Common
{
	/// <summary>
	/// Values increase with strength, so comparing against MinimalStrength is a plain integer
	/// comparison.
	/// </summary>
	public enum PasswordStrength 
	{
		NotDefined = -1,
		TooShort	= 0,
	    Weak	 	= 1,	// <10 <MinLen
	    Basic 		= 2,	// <=10 >MinLen
	    Strong		= 3,	// >10 <15
	    Optimal     = 4,	// has Num, Special, CaseUpDown
	}
	
	public interface IPasswordValidator: ISyntaxValidator
	{
		PasswordStrength  Strength { get; }
		PasswordStrength MinimalStrength { get; set; }  // a simple comparer operater
	}
}
