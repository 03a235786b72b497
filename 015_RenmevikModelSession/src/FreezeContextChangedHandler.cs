namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles a change of the freeze context.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event args.</param>
    public delegate void FreezeContextChangedHandler(object sender, FreezeContextChangedArgs e);
}
