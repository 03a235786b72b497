/*
 * Wraps an uploadable channel so that list adapters, which display an item's ToString, show the
 * channel's name.
 */
using Renmevik.ViewModel.Publisher;

namespace Renmevik.Application.EasyNote.Views
{
    internal class ChannelViewModel
    {
        IUploadableChannelViewModel vm_;

        public ChannelViewModel(IUploadableChannelViewModel vm)
        {
            vm_ = vm;
        }

        public IUploadableChannelViewModel VM { get { return vm_; } }

        public override string ToString()
        {
            return vm_.Name;
        }
    }
}
