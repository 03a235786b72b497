using Renmevik.Library.Base;

namespace Renmevik.Library.Web
{
    /// <summary>
    /// The extended information of a scene, with the scene's id.
    /// </summary>
    public class SceneExtendedWithId
    {
        public SceneExtendedWithId(long id, SceneExtended scene)
        {
            this.Id = id;
            this.Scene = scene;
        }

        public long Id { get; private set; }

        public SceneExtended Scene { get; private set; }
    }
}
