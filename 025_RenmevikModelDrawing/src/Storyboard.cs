/*
 * A plain Group marked as IStoryboard, with no members of its own.
 */
namespace Renmevik.Model.Drawing
{
    public class Storyboard : Group, IStoryboard
    {
    }
}
