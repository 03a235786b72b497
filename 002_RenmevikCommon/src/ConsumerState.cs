namespace Renmevik.Common
{
    /// <summary>
    /// A consumer moves from Inactive to Buffering before it starts Running.
    /// </summary>
    public enum ConsumerState
    {
        Inactive,   // Consumer doesn't need the buffer and is not buffering
        Buffering,  // Consumer is buffering but has not been launch to consume data
        Running     // Consumer is currently consuming elements from the buffer
    }
}
