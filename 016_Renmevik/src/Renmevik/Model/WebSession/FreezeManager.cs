/*
 * Keeps active freeze flags as one bitwise value: Freeze ORs flags in, Unfreeze clears them, and
 * both go through SetCombinedFreezeContext, which raises FreezeContextChanged only when some bit
 * actually flipped.
 */
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Keeps the set of freeze contexts in force; listeners hear which flags changed.
    /// </summary>
    public class FreezeManager : IFreezeManager
    {
        public event FreezeContextChangedHandler FreezeContextChanged;

        public FreezeContext CombinedFreezeContext
        {
            get { return m_combinedFreezeContext; }
        }

        public void Freeze(FreezeContext freezeContext)
        {
            SetCombinedFreezeContext(m_combinedFreezeContext | freezeContext);
        }

        public void Unfreeze(FreezeContext freezeContext)
        {
            SetCombinedFreezeContext(m_combinedFreezeContext & ~freezeContext);
        }

        /// <summary>
        /// True when any bit of the mask is currently set, not all of them.
        /// </summary>
        public bool HasAtLeastOneFreezeContext(int combinedFreezeContext)
        {
            return ((int)m_combinedFreezeContext & combinedFreezeContext) != 0;
        }

        private void SetCombinedFreezeContext(FreezeContext combined)
        {
            // XOR yields only the flipped bits, e.g. old 0b011 and new 0b110 give 0b101; freezing
            // an already-set flag gives 0, so no event fires.
            int changed = (int)(m_combinedFreezeContext ^ combined);
            m_combinedFreezeContext = combined;
            if (changed != 0 && FreezeContextChanged != null)
            {
                FreezeContextChanged(this, new FreezeContextChangedArgs(changed, (int)combined));
            }
        }

        private FreezeContext m_combinedFreezeContext = FreezeContext.None;
    }
}
