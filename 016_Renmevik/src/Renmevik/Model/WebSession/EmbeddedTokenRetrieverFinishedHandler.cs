/*
 * Callback signature for reporting success, carrying the retrieved token string.
 */
namespace Renmevik.Model.WebSession
{
    public delegate void EmbeddedTokenRetrieverFinishedHandler(string token);
}
