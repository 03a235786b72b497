namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Marks a limit on the lexicon entries a button can be given while tagging.
    /// </summary>
    public interface IConstraint
    {
    }
}
