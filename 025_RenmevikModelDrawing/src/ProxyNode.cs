/*
 * Holds the node it stands for, fixed when the proxy is built.
 */
namespace Renmevik.Model.Drawing
{
    public class ProxyNode : IProxyNode
    {
        public ProxyNode(INode target)
        {
            Target = target;
        }

        public INode Target { get; private set; }
    }
}
