/*
 * Maps notebook and template ids to paths and turns the directory tree back into id lists. An id
 * is a numeric subdirectory name: NewMatchId and NewTemplateId reserve one by creating its
 * directory, and SaveMatch writes the notebook's XML there. MatchIds and TemplateIds list only
 * directories whose main file exists. Loading needs the item factory to be set through
 * PresenterItemFactory first. The keyword helpers convert keyword lists to and from an XML
 * element.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Renmevik.Library.Base;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// The files of the notebooks and tagging templates kept on the device, under the app's files
    /// directory: Documents/&lt;id&gt;/Document.xml for a notebook (its scenes and segments inside),
    /// Templates/&lt;id&gt;/Template.xml and Panel.xml for a tagging template.
    /// </summary>
    public class LocalStore
    {
        public const long LocalPoolId = 1;
        public const long LocalCollectionId = 1;
        public const string DocumentFileName = "Document.xml";
        public const string TemplateFileName = "Template.xml";
        public const string PanelFileName = "Panel.xml";

        private string m_documentsDirectory;
        private string m_templatesDirectory;
        private PresenterItemFactory m_presenterItemFactory;

        public LocalStore(string filesDirectory)
        {
            // Only paths are computed here; no directory is created until an id is reserved or a
            // notebook is saved.
            m_documentsDirectory = Path.Combine(filesDirectory, "Documents");
            m_templatesDirectory = Path.Combine(filesDirectory, "Templates");
        }

        internal PresenterItemFactory PresenterItemFactory
        {
            set { m_presenterItemFactory = value; }
        }

        public string GetMatchDirectory(long matchId)
        {
            return Path.Combine(m_documentsDirectory, matchId.ToString());
        }

        public string GetMatchFile(long matchId)
        {
            return Path.Combine(GetMatchDirectory(matchId), DocumentFileName);
        }

        public string GetTemplateDirectory(long templateId)
        {
            return Path.Combine(m_templatesDirectory, templateId.ToString());
        }

        /// <summary>
        /// Ids of the stored notebooks, in order.
        /// </summary>
        public List<long> MatchIds
        {
            get { return StoredIds(m_documentsDirectory, DocumentFileName); }
        }

        public List<long> TemplateIds
        {
            get { return StoredIds(m_templatesDirectory, TemplateFileName); }
        }

        /// <summary>
        /// Reserves a new notebook id by creating its directory.
        /// </summary>
        public long NewMatchId()
        {
            return NewId(m_documentsDirectory);
        }

        public long NewTemplateId()
        {
            return NewId(m_templatesDirectory);
        }

        public void SaveMatch(PIMatch match, string serializationFile)
        {
            // GetFullPath comes first so a bare file name still yields a directory to create; a
            // directory that already exists is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(serializationFile)));
            match.ToXml().Save(serializationFile);
        }

        public void LoadMatch(PIMatch match, string serializationFile)
        {
            // m_presenterItemFactory is null until the PresenterItemFactory setter runs, and it is
            // passed to ReadXml as it stands.
            match.ReadXml(XElement.Load(serializationFile), m_presenterItemFactory);
        }

        public void DeleteMatch(long matchId)
        {
            DeleteDirectory(GetMatchDirectory(matchId));
        }

        public void DeleteTemplate(string templateDirectory)
        {
            // Takes a directory path, unlike DeleteMatch, which takes an id.
            DeleteDirectory(templateDirectory);
        }

        internal static XElement KeywordsToXml(KeywordList keywordList)
        {
            // Each keyword becomes a Keyword element with one Part element per part, all inside
            // one Keywords element; KeywordsFromXml reads that shape back.
            return new XElement("Keywords", keywordList.Select(keyword => new XElement("Keyword", keyword.Select(part => new XElement("Part", part)))));
        }

        internal static KeywordList KeywordsFromXml(XElement element)
        {
            KeywordList keywordList = new KeywordList();
            // Only direct Keyword children and their Part children are read, so other elements are
            // ignored and an element with none gives an empty list.
            foreach (XElement keywordElement in element.Elements("Keyword"))
            {
                keywordList.Add(new Keyword(keywordElement.Elements("Part").Select(part => part.Value)));
            }
            return keywordList;
        }

        private static List<long> StoredIds(string directory, string fileName)
        {
            List<long> ids = new List<long>();
            if (Directory.Exists(directory))
            {
                foreach (string subDirectory in Directory.GetDirectories(directory))
                {
                    long id;
                    // A directory counts only if its name parses as a long and its main file
                    // exists, so a reserved but unsaved id, or a name like tmp, is left out.
                    if (long.TryParse(Path.GetFileName(subDirectory), out id) && File.Exists(Path.Combine(subDirectory, fileName)))
                    {
                        ids.Add(id);
                    }
                }
            }
            ids.Sort();
            return ids;
        }

        private static long NewId(string directory)
        {
            Directory.CreateDirectory(directory);
            long id = 1;
            // The new id is one past the highest numeric name, starting at 1: directories 1, 3 and
            // tmp give 4, so gaps are never refilled.
            foreach (string subDirectory in Directory.GetDirectories(directory))
            {
                long used;
                if (long.TryParse(Path.GetFileName(subDirectory), out used) && used >= id)
                {
                    id = used + 1;
                }
            }
            // Creating the directory at once reserves the id, so the next call moves past it even
            // if nothing is ever saved there.
            Directory.CreateDirectory(Path.Combine(directory, id.ToString()));
            return id;
        }

        private static void DeleteDirectory(string directory)
        {
            // A missing directory is skipped; an existing one is removed with all its contents.
            if (Directory.Exists(directory))
            {
                Directory.Delete(directory, true);
            }
        }
    }
}
