/*
 * Lets a caller ask an activity whether write access to external storage is granted.
 */
namespace Renmevik.Application.EasyNote
{
    public interface IAttachFileActivity
    {
        bool WriteExternalStoragePermissionIsGranted();
    }
}
