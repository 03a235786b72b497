using System.Collections.Generic;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Base.Implementations
{
  internal class LexiconEntryFactory
  {
    /// <summary>
    /// Registers a schema and a sample lexicon entry that will be used as a prototype
    /// to create new lexicon entries for this schema. The samples will have their default values cleared.
    /// </summary>
    internal static void RegisterLexiconEntry(Schema schema, LexiconEntry lexiconEntry)
    {
      // The registered entry is cloned, so later changes to the caller's instance do not reach the
      // prototype.
      var sample = lexiconEntry.Clone();
      foreach (var col in schema.Columns)
      {
        // Values of default columns are dropped so each new entry starts without them and the
        // defaults can apply.
        if (col.IsDefault)
        {
          sample.RemoveValue(col.Name);
        }
      }
      // Registering the same schema again replaces the earlier prototype.
      m_models[schema] = sample;
    }

    /// <summary>
    /// Returns a new lexicon entry for the specified schema.
    /// It is a copy of the one registered previously for this schema, otherwise it is a new one.
    /// The Default lexicion entry is never returned.
    /// </summary>
    internal static LexiconEntry CreateNewLexiconEntry(Schema schema)
    {
      LexiconEntry lexiconEntry;
      LexiconEntry prototype;
      if (m_models.TryGetValue(schema, out prototype))
      {
        lexiconEntry = prototype.Clone();
      }
      else
      {
        // An unregistered schema gets an empty entry rather than null.
        lexiconEntry = new LexiconEntry();
      }

      return lexiconEntry;
    }

    /// <summary>
    /// Shared by all callers and unsynchronized, so registrations are expected before entries are
    /// created.
    /// </summary>
    private static Dictionary<Schema, LexiconEntry> m_models = new Dictionary<Schema, LexiconEntry>();
  }
}
