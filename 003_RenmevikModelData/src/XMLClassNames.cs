/*
 * Fixed short string constants that name basic value types and data classes.
 */
namespace Renmevik.Model.Data
{
	public class XMLClassNames
	{
		// classes names... do not modify

		// basic types 
		public const string Vector2          = "v2";
		public const string Rect2            = "r2";
		// data classes
		public const string DoubleConstData		= "dblcd";
        public const string Vector2ConstData	= "v2cd";
        public const string DoubleExpressionData 		= "dexpr";
        public const string Vector2ExpressionXYData     = "v2exprxy";
        public const string Rect2ConstData		= "r2cd";
        public const string StringConstData		= "strcd";
		/// <summary>
		/// This is the one entry that is spelled out rather than abbreviated.
		/// </summary>
		public const string TimeCodeData	    	= "timecode";

    }
}
