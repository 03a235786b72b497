/*
 * Plain argument objects passed with mode commands. Each holds only public fields and does no
 * checking, so null parameters and false flags reach whatever handles the command unchanged.
 */
using Renmevik.Common;
using Renmevik.Model.Presenter;

namespace Renmevik.Application.EasyNote.Base
{
    public class EnterDocumentModeArgs
    {
        public bool InitTaggingSession;
        public TaggingInitParams TaggingInitParams;
    }

    public class EnterTaggerModeArgs
    {
        public TaggingInitParams TaggingInitParams;
    }

    public class LexiconEntryModeCommandArgs
    {
        public LexiconEntryModeParams Params;
    }

    public class LeaveLexiconEntryPickerModeCommandArgs
    {
        public bool Back;
    }

    public class EnterButtonTemplatePropertiesEditorModeCommandArgs
    {
        public ButtonGroupEditorParams Params;
    }
}
