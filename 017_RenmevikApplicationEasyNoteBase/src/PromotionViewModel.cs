/*
 * Empty class with a parameterless constructor and no state.
 */
namespace Renmevik.Application.EasyNote.Base
{
    public class PromotionViewModel
    {
        public PromotionViewModel()
        {
        }
    }
}
