using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Renmevik.Common
{
    /// <summary>
    /// Writes to the debug output how long the block it guards took.
    /// </summary>
    public sealed class DebugTimer : IDisposable
    {
        private readonly Stopwatch m_stopwatch = Stopwatch.StartNew();
        private readonly string m_caller;

        public DebugTimer([CallerMemberName] string caller = null)
        {
            m_caller = caller;
        }

        public void Dispose()
        {
            Debug.WriteLine(m_caller + ": " + m_stopwatch.ElapsedMilliseconds + " ms");
        }
    }
}
