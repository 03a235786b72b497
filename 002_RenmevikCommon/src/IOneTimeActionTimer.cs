/*
 * Handle returned for a one-time timed action, whose only operation is Cancel.
 */
namespace Renmevik.Common
{
    public interface IOneTimeActionTimer
    {
        void Cancel();
    }
}
