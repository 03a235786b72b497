/*
 * String constants that name XML property elements: an expression, its X and Y parts, and a
 * reference time.
 */
namespace Renmevik.Model.Data
{
	public class XMLPropertyNames
	{
		// Properties names... do not modify
		public const string Expression       = "exp";
		public const string ExpressionX = "exx";
		public const string ExpressionY = "exy";
		public const string RefTime                            = "reftime";
	}
}
