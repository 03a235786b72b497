/*
 * Names menu entries for logout, notebooks, panels and settings, numbered 0 to 3.
 */
namespace Renmevik.Application.EasyNote.Adapters
{
    enum MenuItemCommands
    {
        MenuItem_Logout = 0,
        MenuItem_Notebooks = 1,
        MenuItem_Panels = 2,
        MenuItem_Settings = 3,
    }
}
