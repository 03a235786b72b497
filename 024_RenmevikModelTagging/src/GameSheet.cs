using System.Collections.Generic;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// The document keywords (fields) of a panel and the default name of its scenes.
    /// </summary>
    public class GameSheet
    {
        private readonly List<Field> m_fields = new List<Field>();

        public IList<Field> Fields
        {
            get { return m_fields; }
        }

        public string SceneDefaultName { get; set; }

        public void AddField(Field field)
        {
            m_fields.Add(field);
        }

        public void RemoveField(Field field)
        {
            m_fields.Remove(field);
        }
    }
}
