/*
 * Choices a user can give when confirming an exception, such as Retry or Abort.
 */
namespace Renmevik.Common
{
    public enum UserExceptionConfirmation
    {
        Ok,
        Retry,
        Abort,
        Yes,
        No
    }
}
