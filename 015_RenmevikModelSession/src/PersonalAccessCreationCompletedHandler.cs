using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the completion of a personal access creation.
    /// </summary>
    public delegate void PersonalAccessCreationCompletedHandler(object sender, CreatePersonalAccessResult result);
}
