namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// Visits the nodes of type <typeparamref name="T"/> a <see cref="GroupVisitor"/> reaches.
    /// </summary>
    public interface IVisitor<T>
    {
        void Visit(T node);
    }
}
