namespace Renmevik.Common
{
    // XXX LogDelegate belongs to a ModelView Layer.
    public delegate void LogDelegate(string msg);

}
