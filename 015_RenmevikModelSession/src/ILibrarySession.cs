using System;
using System.Collections.Generic;

using Renmevik.Library;
using Renmevik.Library.Base;
using Renmevik.Library.Common;
using Renmevik.Library.Web;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// The host library is a software component built as part of HSA 4.0. It executes all
    /// native library services e.g. local documents management, caching, and interfacing with Renmevik.NET.
    /// </summary>
    public interface ILibrarySession
    {
        /// <summary>
        /// Gets the directory path where documents are stored.
        /// </summary>
        string DocumentBasePath { get; }

        /// <summary>
        /// Gets the directory path where movies and media are stored.
        /// </summary>
        string MediaBasePath { get; }

        /// <summary>
        /// the cached media base path.
        /// </summary>
        string CachedMediaBasePath { get; }

        /// <summary>
        /// Gets the data capture template directories path.
        /// </summary>
        string DataCaptureTemplateBasePath { get; }

        /// <summary>
        /// Gets the document element factory.
        /// </summary>
        IDocumentElementFactory Factory { get; }

        /// <summary>
        /// Retrieves the corresponding serialization file path of the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>Serialization file path.</returns>
        string SerializationFilePathFromDocument(IDocument document);

        /// <summary>
        /// Adds the specified local document to the local index and serializes it on disk.
        /// </summary>
        /// <param name="document">The document.</param>
        void AddMatch(IDocument document);

        /// <summary>
        /// Adds a locally created document as an already synchronized document in one of the local collections
        /// </summary>
        /// <param name="document">the document to add</param>
        /// <param name="accountId">the account it belongs to</param>
        /// <param name="collectionIds">the ids of the collection it belongs to</param>
        void AddSynchronizedMatch(IDocument document, int accountId, System.Collections.Generic.List<long> collectionIds);

        /// <summary>
        /// Adds a locally created collection as an already synchronized collection
        /// </summary>
        /// <param name="accountId">the account it belongs to</param>
        /// <param name="collectionFullSynchData">the sync data associated to the collection</param>
        /// <returns>the local id of the collection</returns>
        int AddNewSynchronizedCollection(int accountId, object collectionFullSynchData);

        /// <summary>
        /// Commits information changed on the specified document in its serialization file.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="serializationFile">The serialization file.</param>
        void Commit(IDocument document, string serializationFile);

        /// <summary>
        /// Updates the specified local document with leftover synchronization information
        /// </summary>
        /// <param name="document">The document to update</param>
        /// <param name="uploadSynchData">The object containing leftover sync information</param>
        void UpdateDocumentWithSynchData(IDocument document, object uploadSynchData);

        /// <summary>
        /// Updates the specified synchronized document with potentially new synch offset
        /// </summary>
        /// <param name="documentId">the local document id of the document to update</param>
        /// <param name="documentToUpdate"></param>
        void UpdateSynchronizedDocument(int documentId, IDocument documentToUpdate);

        /// <summary>
        /// Updates the specified local collection with leftover synchronization information
        /// </summary>
        /// <param name="collectionId">the local collection id</param>
        /// <param name="remoteSyncTC">timestamp at which the collection was retrieved from the remote source.</param>
        /// <param name="uploadSynchData">The object containing leftover sync information</param>
        void UpdateCollectionWithSynchData(int collectionId, DateTimeOffset remoteSyncTC, object uploadSynchData);

        /// <summary>
        /// Performs fast commit information changed on the specified document with specified hint.
        /// Variation of <see cref="Commit"/>.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="hint">The hint.</param>
        /// <param name="serializationFile">The serialization file.</param>
        void FastCommit(IDocument document, DocumentFastUpdateHint hint, string serializationFile);

        /// <summary>
        /// Performs quick lookup resulting in de-serializing the document with specified match id.
        /// </summary>
        /// <param name="matchId">The match id.</param>
        /// <param name="serializationFile">The serialization file.</param>
        /// <returns>The instance of the document found or null if not found.</returns>
        IDocument GetMatch(long matchId, string serializationFile);

        /// <summary>
        /// Resets the DCPReference to the corresponding serialization file
        /// </summary>
        /// <param name="contentReference">the content reference of the document</param>
        /// <returns>the id of the local document to which the reference corresponds or 0 for local locator kind</returns>
        long GetMatchId(DCPReference contentReference);

        /// <summary>
        /// Removes the match with specified MatchID from current account.
        /// </summary>
        /// <param name="matchId">The match id.</param>
        void RemoveMatch(long matchId);

        /// <summary>
        /// Saves the document to disk and updates its references for future save.
        /// Use this method for locally created documents.
        /// </summary>
        /// <param name="document">The document to save.</param>
        /// <param name="serializationFile">Path of the file where the document will be saved</param>
        void SaveDocumentToFile(IDocument document, string serializationFile);

        /// <summary>
        /// Clones the document passed as parameter
        /// </summary>
        /// <param name="theCloned">the document to clone</param>
        /// <returns>the cloned document</returns>
        IDocument CloneDocument(IDocument theCloned);

        /// <summary>
        /// Searches the matches according to the specified search and index criteria.
        /// </summary>
        /// <param name="searchContext">The search criteria.</param>
        /// <param name="startIndex">Starting item index (index 0 is the most recent document).</param>
        /// <param name="endIndex">Ending item index.</param>
        /// <param name="includeLocal">Indicates whether to include unpublished/local matches.</param>
        /// <param name="accountId">The id of an account inside which we are searching</param>
        /// <param name="collectionId">The id of a collection inside which to search</param>
        /// <returns>The matching matches.</returns>
        MatchBasic[] SearchMatches(SearchContext searchContext, long startIndex, long endIndex, bool includeLocal, int? accountId, int? collectionId);

        /// <summary>
        /// Retrieves all documents associated with all accounts and sort them by is last modification
        /// Only the Id, the type and the modification time are filled
        /// </summary>
        /// <returns>list of documents descriptors</returns>
        IEnumerable<MatchBasic> GetAllDocumentsForAllAccounts();

        /// <summary>
        /// Adds the specified tagging template.
        /// </summary>
        /// <param name="template">The message.</param>
        void AddTaggingTemplate(ITaggingTemplate template);

        /// <summary>
        /// Commits information changed on the specified template in its serialization file.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <param name="serializationFile">The serialization file.</param>
        void Commit(ITaggingTemplate template, string serializationFile);

        /// <summary>
        /// Performs quick lookup by id and serializes appropriate message.
        /// </summary>
        /// <param name="templateRef">The template reference.</param>
        /// <param name="serializationFile">The serialization file.</param>
        /// <returns>The instance of the template</returns>
        ITaggingTemplate GetTaggingTemplate(DCPReference templateRef, string serializationFile);

        /// <summary>
        /// Resets the dcp reference.
        /// </summary>
        /// <param name="templateRef">The template ref.</param>
        /// <returns>0 for local document.</returns>
        long GetTaggingTemplateId(DCPReference templateRef);

        /// <summary>
        /// Removes the local tagging template with specified template reference.
        /// </summary>
        /// <param name="templateRef">The news bag content reference.</param>
        void RemoveTaggingTemplate(DCPReference templateRef);

        /// <summary>
        /// Searches the tagging templates, according to specified criterias.
        /// </summary>
        /// <param name="searchContext">The search context.</param>
        /// <param name="startIndex">Start item index.</param>
        /// <param name="endIndex">End item index.</param>
        /// <param name="taggingTemplateKind">Kind of tagging template.</param>
        /// <returns>A collection of tagging templates.</returns>
        TaggingTemplateBasic[] SearchTaggingTemplates(SearchContext searchContext, int startIndex, int endIndex, TaggingTemplateKindEnum taggingTemplateKind);

        /// <summary>
        /// Starts the session allowing the name to be used in this single-user case
        /// </summary>        
        void StartSession();

        /// <summary>
        /// Stops the session allowing the name to be used in this single-user case
        /// </summary>        
        void StopSession();

        /// <summary>
        /// Calls SetDrawingDocumentFactory on Renmevik.Library.DocumentElementFactory
        /// </summary>        
        void InitializeFactoryForDrawingDocument(Library.IDrawingDocumentFactory drawingDocumentFactory);

        /// <summary>
        /// Calls SetDeviceTrackExtensionFactory on Renmevik.Library.DocumentElementFactory
        /// </summary>        
        void InitializeFactoryForDeviceTrackExtension(Library.IDeviceTrackExtensionFactory deviceTrackExtensionFactory);

        /// <summary>
        /// Calls SetTaggingFactory on Renmevik.Library.DocumentElementFactory
        /// </summary>        
        void InitializeFactoryForTaggingElements(Library.ITaggingFactory taggingFactory);

        /// <summary>
        /// Initializes the logger used by the Library.
        /// </summary>
        /// <param name="externalLogger">The external logger.</param>
        void InitializeLogger(Library.IExternalLogger externalLogger);

        /// <summary>
        /// Creates a free document from string (usually content reference) and without persisting it in the index.org.
        /// </summary>
        /// <param name="serializedDocument">the document serialized as a CoreBase.</param>
        /// <returns>the newly created document instance.</returns>
        IDocument CreateFreeDocumentFromCoreBaseString(string serializedDocument);

        /// <summary>
        /// Evaluates for documents belonging to a given account, which ones are on the device and which ones have been modified remotely
        /// </summary>
        /// <param name="accountId">
        /// The id of the account 
        /// </param>
        /// <param name="snapshot">
        /// The state of the account collection on the remote server
        /// </param>
        /// <returns>
        /// A list containing for each document a VisibilityDescriptor describing whether the document is on the device or has been modified remotely
        /// </returns>
        System.Collections.Generic.List<Renmevik.Library.ItemLocalSynchInfo> EvalLocalFullSynchStatus(int accountId, object snapshot);

        /// <summary>
        /// Mark all documents as being in synch with the remote server and save information about this time stamp
        /// </summary>
        /// <param name="accountId">
        /// The id of the account to mark
        /// </param>
        /// <param name="snapshot">
        /// The state of the account collection on the remote server, at the time the timestamp corresponds to
        /// </param>
        void MarkSynchronizationTimestamp(int accountId, object snapshot);

        /// <summary>
        /// Gets or sets the timestamp when the document catalog for the current account was retrieved from the server
        /// </summary>
        DateTimeOffset DocumentSnapshotTimestamp { get; set; }

        /// <summary>
        /// Gets or sets the timestamp when the collection catalog for the current account was retrieved from the server
        /// </summary>
        DateTimeOffset CollectionSnapshotTimestamp { get; set; }

        /// <summary>
        /// Tries to lock the document.
        /// </summary>
        /// <param name="matchId">The match id.</param>
        /// <returns>True, if the document got locked, false if it the document was already locked.</returns>
        bool TryLockDocument(long matchId);

        /// <summary>
        /// Unlocks the document.
        /// </summary>
        /// <param name="matchId">The match id.</param>
        void UnlockDocument(long matchId);

        /// <summary>
        /// Unlocks all matches.
        /// </summary>
        void UnlockAllDocuments();

        //collections management

        /// <summary>
        /// Get all the local collections info for a given account
        /// </summary>
        /// <param name="accountId">The account id</param>
        /// <returns>List of CollectionInfo</returns>
        List<CollectionInfo> GetAllCollection(int accountId);

        /// <summary>
        /// Get the mapping between collection remote ids and local collection ids
        /// </summary>
        /// <param name="remoteIdList">The list of local collection ids to search remote ids for. 
        /// This list in only for efficiency reasons: it is impossible to know all possible remote ids
        /// for which a local id is returned</param>
        ///<returns>Map of remote ids to local ids</returns>
        IDictionary<long, int> GetRemoteCollIdsToLocalMap(ICollection<long> remoteIdList);

        /// <summary>
        /// Get the mapping between collection local ids and remote collection ids
        /// </summary>
        /// <param name="localIdList">The list of local collection ids to return remote ids for</param>
        ///<returns>Map of local collection ids to remote ids</returns>
        IDictionary<int, long> GetLocalCollIdsToRemoteMap(ICollection<int> localIdList);

        /// <summary>
        /// Get the collection info for a given collection id and account id
        /// </summary>
        /// <param name="accountId">The account id</param>
        /// <param name="collectionId">The collection id, used for lookup</param>
        /// <returns>Information about the collection</returns>
        CollectionInfo GetCollectionInfo(int accountId, long collectionId);

        /// <summary>
        /// Retrieve the collection from the collection id and account id
        /// </summary>
        /// <param name="collectionId">The collection id, for lookup</param>
        /// <returns>The collection</returns>
        ICollection GetCollection(long collectionId);

        /// <summary>
        /// Put a collection on disk, in place of the existing one with the same local id. If no such
        /// collection exists, no operation is performed
        /// </summary>
        /// <param name="coll">the collection to update</param>
        void UpdateCollection(ICollection coll);

        /// <summary>
        /// Moves a local document to a calculated synchronized collection comming from a deeplink
        /// </summary>
        /// <param name="matchId">the local id of the document to move</param>
        /// <param name="collectionId">the collection id to move it to</param>
        void MoveLocalDocumentToSynchronizedCollection(long matchId, long collectionId);

        /// <summary>
        /// Builds the mapping between local collection ids and remote collection ids for all collections containing a given document
        /// </summary>
        /// <param name="localDocumentId">the document to carry out the mapping operation for</param>
        /// <returns>Dictionary local id -> remote id for the collections containing the document</returns>
        Dictionary<long, long> GetCollectionIdMappingForDocument(long localDocumentId);

        /// <summary>
        /// Includes the document into the specified collections and taking out collections that are not specified
        /// </summary>
        /// <param name="documentId">the local id of the document to modify the collections for</param>
        /// <param name="collectionIdList">the local ids of the collections to have the document inside</param>
        void ModifyDocumentLinksToCollections(long documentId, ICollection<long> collectionIdList);

        /// <summary>
        /// Creates a locally new collection directly synchronized on the platform
        /// </summary>
        /// <param name="accountId">the account to upload to</param>
        /// <param name="collectionName">the new collection name</param>
        /// <returns>the newly created collection local id</returns>
        long CreateNewSynchronizedCollection(int accountId, string collectionName);

        /// <summary>
        /// Retrieve the match info from the match id.
        /// </summary>
        /// <param name="documentId">the match id</param>
        /// <returns>the extended match info.</returns>
        MatchBasic GetMatchExtendedInfoFromId(long documentId);

        /// <summary>
        /// Retrieve
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="snapshot"></param>
        /// <returns></returns>
        Library.CollDocLinkSynchInfoSet EvalLocalCollDocLinksSynchStatus(int accountId, object snapshot);

        /// <summary>
        /// Retrieve
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="updateSynchData"></param>     
        void UpdateLocalLinksWithSynchData(int accountId, Library.CollDocLinkSynchInfoSet updateSynchData);

        /// <summary>
        /// Deletes a local synchronized collection on request from a networking update synch command
        /// </summary>
        /// <param name="collectionId">the id of the collection to update</param>
        void DeleteSynchronizedCollection(long collectionId);

        /// <summary>
        /// Updates a local synchronized collection with the specified data
        /// </summary>
        /// <param name="collectionId">the id of the collection to update</param>
        /// <param name="data">the update data</param>
        void UpdateSynchronizedCollection(long collectionId, object data);
    }
}
