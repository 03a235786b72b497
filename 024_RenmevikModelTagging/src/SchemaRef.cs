using System;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Names a schema of a tagging panel. The keyword, team and player schemas are the built-in
    /// ones; a reference read back from a saved panel is the same instance as the built-in one of
    /// its id.
    /// </summary>
    public class SchemaRef
    {
        private static readonly SchemaRef g_keywordSchema = new SchemaRef(new Guid("6f1d2b3a-0c4e-4b8a-9e51-2a7c0d9b1e01"));
        private static readonly SchemaRef g_teamSchema = new SchemaRef(new Guid("6f1d2b3a-0c4e-4b8a-9e51-2a7c0d9b1e02"));
        private static readonly SchemaRef g_playerSchema = new SchemaRef(new Guid("6f1d2b3a-0c4e-4b8a-9e51-2a7c0d9b1e03"));

        private readonly Guid m_id;

        private SchemaRef(Guid id)
        {
            m_id = id;
        }

        public Guid Id
        {
            get { return m_id; }
        }

        /// <summary>
        /// Schema of the plain keywords (one "Value" column).
        /// </summary>
        public static SchemaRef KeywordSchema
        {
            get { return g_keywordSchema; }
        }

        public static SchemaRef TeamSchema
        {
            get { return g_teamSchema; }
        }

        public static SchemaRef PlayerSchema
        {
            get { return g_playerSchema; }
        }

        /// <summary>
        /// The built-in reference of this id, or a new reference.
        /// </summary>
        internal static SchemaRef FromId(Guid id)
        {
            foreach (SchemaRef known in new[] { g_keywordSchema, g_teamSchema, g_playerSchema })
            {
                if (known.m_id == id)
                {
                    return known;
                }
            }
            return new SchemaRef(id);
        }
    }
}
