using System;
using System.Collections.Generic;
using System.Globalization;

namespace Renmevik.Common
{
    /// <summary>
    /// This static class contains shared error checking routines.
    /// </summary>
    public static class Guard
    {
        private enum GuardExceptionType
        {
            /// <summary>
            /// The member names read inverted against their use: this one supplies the "must be
            /// above" message for the lower bound checks.
            /// </summary>
            ArgumentAboveLowerBound,
            /// <summary>
            /// This one supplies the "must be below" message for the upper bound checks.
            /// </summary>
            ArgumentBelowUpperBound,
            ArgumentEmpty,
            ArgumentIllegalCharacters,
            ArgumentInvalidEnum,
            ArgumentInvalidType,
            ArgumentTypeIsAssignableFrom,
            CollectionCopyToArrayInsufficientSpace,
            CollectionCopyToRankInvalid,
            EnumeratorModified,
            InvalidString,
            ListIndexOutOfRange,
            ListInsertIndexOutOfRange,
            TypeLoadError,
            InvalidValue
        }

        /// <summary>
        /// The templates are formatted with the invariant culture, so a numeric bound prints the
        /// same way on every machine, for example "Value must be above 0.5." rather than a comma
        /// form.
        /// </summary>
        private static Dictionary<GuardExceptionType, string> s_exceptionMessages = new Dictionary<GuardExceptionType, string> {
			{ GuardExceptionType.ArgumentAboveLowerBound, "Value must be above {0}." },
			{ GuardExceptionType.ArgumentBelowUpperBound, "Value must be below {0}." },
			{ GuardExceptionType.ArgumentEmpty,           "Value cannot be empty." },
			{ GuardExceptionType.ArgumentIllegalCharacters,           "Value contains illegal characters." },
			{ GuardExceptionType.ArgumentInvalidEnum,     "The specified value is not defined for enumeration type {0:s}." },
			{ GuardExceptionType.ArgumentInvalidType,     "Value must be of type {0}." },
			{ GuardExceptionType.ArgumentTypeIsAssignableFrom, "Value must be assignable as type {0:s}." },
			{ GuardExceptionType.CollectionCopyToArrayInsufficientSpace, "Destination array was not long enough. Check the destination index and length, and the array's lower bounds." },
			{ GuardExceptionType.CollectionCopyToRankInvalid, "Only single dimension arrays are supported here." },
			{ GuardExceptionType.EnumeratorModified,      "Collection was modified; enumeration operation may not execute." },
			{ GuardExceptionType.InvalidString,           "The string {0} could not be parsed into a valid {1}." },
			{ GuardExceptionType.ListIndexOutOfRange,     "Index was out of range. Must be non-negative and less than the size of the collection." },
			{ GuardExceptionType.ListInsertIndexOutOfRange, "Index must be within the bounds of the list." },
			{ GuardExceptionType.TypeLoadError,           "Type {0:s} could not be loaded." },
			{ GuardExceptionType.InvalidValue,			   "Argnument must not be equal to {0}" }
		};
               
        /// <summary>
        /// Checks if an argument is null.  Throws an ArgumentNullException if it is.
        /// </summary>
        /// <param name="argumentName">Name of the argument.</param>
        /// <param name="argumentValue">Value of the argument.</param>
        /// <returns>The object being checked.</returns>
        public static object ArgumentNull(string argumentName, object argumentValue)
        {
            // A boxed value type is never null here, so for an int argument this check always
            // passes.
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }

            return argumentValue;
        }

        /// <summary>
        /// Checks if an argument is null.  Throws an ArgumentNullException if it is.
        /// </summary>
        /// <typeparam name="TArg">Argument type.</typeparam>
        /// <param name="argumentName">Name of the argument.</param>
        /// <param name="argumentValue">Value of the argument.</param>
        /// <returns>The object being checked.</returns>
        public static TArg ArgumentNull<TArg>(string argumentName, TArg argumentValue)
        {
            // For a non-nullable value type TArg this comparison is always false, so only
            // reference types and nullable types can fail it.
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }

            return argumentValue;
        }

        /// <summary>
        /// Checks if an argument is an invalid value.  Throws an ArgumentException if it is.
        /// </summary>
        /// <typeparam name="TArg">Argument type.</typeparam>
        /// <param name="argumentName">Name of the argument.</param>
        /// <param name="argumentValue">Value of the argument.</param>
        /// <param name="invalidValue">invalid value</param>
        /// <returns>The object being checked.</returns>
        public static TArg ArgumentInvalid<TArg>(string argumentName, TArg argumentValue, TArg invalidValue)
        {
            // Equals is called on the argument itself, so a null reference argument throws
            // NullReferenceException instead of ArgumentException.
            if (argumentValue.Equals(invalidValue))
            {
                // The invalid value is put into the message text, and the argument name goes into
                // the exception's ParamName.
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                    s_exceptionMessages[GuardExceptionType.InvalidValue],
                    invalidValue), argumentName);
            }
            return argumentValue;
        }

        /// <summary>
        /// Checks if an argument is of an incorrect type.  Throws an ArgumentException if it is.
        /// </summary>
        /// <typeparam name="TArg">Argument type.</typeparam>
        /// <param name="argumentName">Name of the argument.</param>
        /// <param name="argumentValue">Value of the argument.</param>
        /// <returns>The object being checked.</returns>
        public static TArg ArgumentWrongType<TArg>(string argumentName, object argumentValue) where TArg : class
        {
            // Add to avoid checking additional argument.
            // Null is matching every object that accepts null.
            if (argumentValue == null)
            {
               // Null passes this check and comes back as null, so callers that also forbid null
               // use ArgumentNullOrWrongType.
               return null ;
            }
            // The "as" cast also accepts derived types and implemented interfaces, not only an
            // exact type match.
            TArg arg = argumentValue as TArg;
            if (arg == null)
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
					s_exceptionMessages[GuardExceptionType.ArgumentInvalidType],
					typeof(TArg).FullName), argumentName);
            }

            return arg;
        }

        /// <summary>
        /// Checks if an argument is null or of an incorrect type.  Throws an exception if it is.
        /// </summary>
        /// <typeparam name="TArg">Argument type.</typeparam>
        /// <param name="argumentName">Name of the argument.</param>
        /// <param name="argumentValue">Value of the argument.</param>
        /// <returns>The object being checked.</returns>
        public static TArg ArgumentNullOrWrongType<TArg>(string argumentName, object argumentValue) where TArg : class
        {
			// The null check has to run first, because ArgumentWrongType lets null through.
			ArgumentNull(argumentName, argumentValue);
			return ArgumentWrongType<TArg>(argumentName, argumentValue);
        }

        /// <summary>
        /// Checks if an argument type value cannot be assigned as another type. 
        /// Throws an exception if it is.
        /// </summary>
        /// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="targetType">type that we are testing against.</param>
		/// <returns>The process does not return if is fails. It throws an exception instead.</returns>
		public static void ArgumentNotAssignableAs(string argumentName, Type argumentValue, Type targetType)
        {
            // IsAssignableFrom returns false for a null argumentValue, so a null type is reported
            // as not assignable; a null targetType throws NullReferenceException.
            if (!targetType.IsAssignableFrom(argumentValue))
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                    s_exceptionMessages[GuardExceptionType.ArgumentTypeIsAssignableFrom], targetType.FullName),
                    argumentName);
            }
        }

		/// <summary>
		/// Checks if an argument list is null or empty.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <returns>The string being checked.</returns>
        public static string ArgumentNullOrEmpty(string argumentName, string argumentValue)
        {
            ArgumentNull(argumentName, argumentValue);

            // Only a zero-length string fails this check; a string made only of whitespace passes.
            if (argumentValue.Length == 0)
            {
                throw new ArgumentException(s_exceptionMessages[GuardExceptionType.ArgumentEmpty],
                    argumentName);
            }

            return argumentValue;
        }

		/// <summary>
		/// Checks if an argument list contains illegal character
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="illegalCharacters">Array of illegal char</param>
		/// <returns>The string being checked.</returns>
		public static string ArgumentContains(string argumentName, string argumentValue, char[] illegalCharacters)
		{
            // Null passes this check unchanged; a null illegalCharacters array makes IndexOfAny
            // throw.
            if (argumentValue != null)
            {
                int index = argumentValue.IndexOfAny(illegalCharacters);

                // If no illegal characters were found, index is -1
                if (index > -1)
                {
                    throw new ArgumentException(s_exceptionMessages[GuardExceptionType.ArgumentIllegalCharacters], argumentName);
                }
            }

            return argumentValue;
		}

		/// <summary>
		/// Checks if an argument list contains illegal character
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="illegalCharacters">Array of illegal char</param>
		/// <returns>The string being checked.</returns>
		public static string ArgumentNullOrContains(string argumentName, string argumentValue, char[] illegalCharacters)
		{
			ArgumentNull(argumentName, argumentValue);

			int index = argumentValue.IndexOfAny(illegalCharacters);

			// If no illegal characters were found, index is -1
			if (index > -1)
			{
				throw new ArgumentException(s_exceptionMessages[GuardExceptionType.ArgumentIllegalCharacters], argumentName);
			}

			return argumentValue;
		}

		/// <summary>
		/// Checks if an argument list is null or empty.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <returns>The guid being checked.</returns>
		public static Guid ArgumentNullOrEmpty(string argumentName, Guid argumentValue)
        {
            // Guid is a value type, so this null check never throws; only the comparison with
            // Guid.Empty can fail.
            ArgumentNull(argumentName, argumentValue);

            if (argumentValue == Guid.Empty)
            {
                throw new ArgumentException(s_exceptionMessages[GuardExceptionType.ArgumentEmpty], argumentName);
            }

            return argumentValue;
        }

		/// <summary>
		/// Checks if an argument is below a set lower bound.  Throws an ArgumentOutOfRangeException if it is.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="lowerBound">The lower bound.</param>
		/// <returns>The int being checked.</returns>
		public static int ArgumentBelowLowerBound(string argumentName, int argumentValue, int lowerBound)
        {
            // The bound is inclusive: a value equal to lowerBound is accepted.
            if (argumentValue < lowerBound)
            {
                throw CreateArgumentOutOfRangeException(argumentName, argumentValue, String.Format(CultureInfo.InvariantCulture,
                    s_exceptionMessages[GuardExceptionType.ArgumentAboveLowerBound], lowerBound));
            }

            return argumentValue;
        }

		/// <summary>
		/// Checks if an argument is above a set upper bound.  Throws an ArgumentOutOfRangeException if it is.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="upperBound">The upper bound.</param>
		/// <returns>The int being checked.</returns>
		public static int ArgumentAboveUpperBound(string argumentName, int argumentValue, int upperBound)
        {
            // The bound is inclusive: a value equal to upperBound is accepted.
            if (argumentValue > upperBound)
            {
                throw CreateArgumentOutOfRangeException(argumentName, argumentValue, String.Format(CultureInfo.InvariantCulture,
                    s_exceptionMessages[GuardExceptionType.ArgumentBelowUpperBound], upperBound));
            }

            return argumentValue;
        }

		/// <summary>
		/// Checks if an argument is out of range.  Throws an ArgumentOutOfRangeException if it is.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="lowerBound">The lower bound.</param>
		/// <param name="upperBound">The upper bound.</param>
		/// <returns>The int being checked.</returns>
		public static int ArgumentOutOfRange(string argumentName, int argumentValue, int lowerBound, int upperBound)
        {
            // The lower bound is checked first, so a value that breaks both bounds reports the
            // lower one.
            ArgumentBelowLowerBound(argumentName, argumentValue, lowerBound);
            ArgumentAboveUpperBound(argumentName, argumentValue, upperBound);

            return argumentValue;
        }

		/// <summary>
		/// Checks if an argument is below a set lower bound.  Throws an ArgumentOutOfRangeException if it is.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="lowerBound">The lower bound.</param>
		/// <returns>The long being checked.</returns>
		public static long ArgumentBelowLowerBound(string argumentName, long argumentValue, long lowerBound)
		{
			if (argumentValue < lowerBound)
			{
				throw CreateArgumentOutOfRangeException(argumentName, argumentValue, String.Format(CultureInfo.InvariantCulture,
					s_exceptionMessages[GuardExceptionType.ArgumentAboveLowerBound], lowerBound));
			}

			return argumentValue;
		}

		/// <summary>
		/// Checks if an argument is above a set upper bound.  Throws an ArgumentOutOfRangeException if it is.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="upperBound">The upper bound.</param>
		/// <returns>The long being checked.</returns>
		public static long ArgumentAboveUpperBound(string argumentName, long argumentValue, long upperBound)
		{
			if (argumentValue > upperBound)
			{
				throw CreateArgumentOutOfRangeException(argumentName, argumentValue, String.Format(CultureInfo.InvariantCulture,
					s_exceptionMessages[GuardExceptionType.ArgumentBelowUpperBound], upperBound));
			}

			return argumentValue;
		}

		/// <summary>
		/// Checks if an argument is out of range.  Throws an ArgumentOutOfRangeException if it is.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="lowerBound">The lower bound.</param>
		/// <param name="upperBound">The upper bound.</param>
		/// <returns>The long being checked.</returns>
		public static long ArgumentOutOfRange(string argumentName, long argumentValue, long lowerBound, long upperBound)
		{
			ArgumentBelowLowerBound(argumentName, argumentValue, lowerBound);
			ArgumentAboveUpperBound(argumentName, argumentValue, upperBound);

			return argumentValue;
		}

		/// <summary>
		/// Checks if an argument is below a set lower bound.  Throws an ArgumentOutOfRangeException if it is.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="lowerBound">The lower bound.</param>
		/// <returns>The double being checked.</returns>
		public static double ArgumentBelowLowerBound(string argumentName, double argumentValue, double lowerBound)
		{
			// Any comparison with NaN is false, so a NaN argument passes both double bound checks.
			if (argumentValue < lowerBound)
			{
				throw CreateArgumentOutOfRangeException(argumentName, argumentValue, String.Format(CultureInfo.InvariantCulture,
					s_exceptionMessages[GuardExceptionType.ArgumentAboveLowerBound], lowerBound));
			}

			return argumentValue;
		}

		/// <summary>
		/// Checks if an argument is above a set upper bound.  Throws an ArgumentOutOfRangeException if it is.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="upperBound">The upper bound.</param>
		/// <returns>The double being checked.</returns>
		public static double ArgumentAboveUpperBound(string argumentName, double argumentValue, double upperBound)
		{
			if (argumentValue > upperBound)
			{
				throw CreateArgumentOutOfRangeException(argumentName, argumentValue, String.Format(CultureInfo.InvariantCulture,
					s_exceptionMessages[GuardExceptionType.ArgumentBelowUpperBound], upperBound));
			}

			return argumentValue;
		}

		/// <summary>
		/// Checks if an argument is out of range.  Throws an ArgumentOutOfRangeException if it is.
		/// </summary>
		/// <param name="argumentName">Name of the argument.</param>
		/// <param name="argumentValue">Value of the argument.</param>
		/// <param name="lowerBound">The lower bound.</param>
		/// <param name="upperBound">The upper bound.</param>
		/// <returns>The double being checked.</returns>
		public static double ArgumentOutOfRange(string argumentName, double argumentValue, double lowerBound, double upperBound)
		{
			ArgumentBelowLowerBound(argumentName, argumentValue, lowerBound);
			ArgumentAboveUpperBound(argumentName, argumentValue, upperBound);

			return argumentValue;
		}

        /// <summary>
        /// The actual value is kept on the exception as ActualValue, and the bound message follows
        /// the parameter name.
        /// </summary>
        private static ArgumentOutOfRangeException CreateArgumentOutOfRangeException(string argumentName, object actualValue, string message)
        {
            return new ArgumentOutOfRangeException(argumentName, actualValue, message);
        }
    }
}
