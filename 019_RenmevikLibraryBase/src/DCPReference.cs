using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Address of a content item: pool (channel), collection, match (document), scene and segment.
    /// An id of 0 means the level is not addressed. A position (-1 = none) or a textual comment
    /// (0 = none) may point inside the item. References are compared by value.
    /// </summary>
    [DataContract]
    public class DCPReference
    {
        public DCPReference(DCPReference copy)
            : this(copy.PoolId, copy.CollectionId, copy.MatchId, copy.SceneId, copy.SegmentId)
        {
            this.Position = copy.Position;
            this.TextualCommentId = copy.TextualCommentId;
        }

        public DCPReference(long poolId)
            : this(poolId, 0, 0, 0, 0)
        {
        }

        public DCPReference(long poolId, long collectionId)
            : this(poolId, collectionId, 0, 0, 0)
        {
        }

        public DCPReference(long poolId, long collectionId, long matchId)
            : this(poolId, collectionId, matchId, 0, 0)
        {
        }

        public DCPReference(long poolId, long collectionId, long matchId, long sceneId, long segmentId)
        {
            this.PoolId = poolId;
            this.CollectionId = collectionId;
            this.MatchId = matchId;
            this.SceneId = sceneId;
            this.SegmentId = segmentId;
            this.Position = -1;
        }

        [DataMember]

        public long PoolId { get; private set; }

        [DataMember]

        public long CollectionId { get; private set; }

        [DataMember]

        public long MatchId { get; private set; }

        [DataMember]

        public long SceneId { get; set; }

        [DataMember]

        public long SegmentId { get; set; }

        [DataMember]

        public long Position { get; set; }

        [DataMember]

        public long TextualCommentId { get; set; }

        /// <summary>
        /// True when the reference addresses a whole match.
        /// </summary>
        public bool IsMatch
        {
            get { return this.MatchId != 0 && this.SceneId == 0 && this.SegmentId == 0; }
        }

        /// <summary>
        /// True when the reference addresses a tagging template of a channel: the pool and the
        /// template id (kept in MatchId) are set, and no collection.
        /// </summary>
        public bool IsTaggingTemplate
        {
            get { return this.PoolId != 0 && this.CollectionId == 0 && this.MatchId != 0 && this.SceneId == 0 && this.SegmentId == 0; }
        }

        /// <summary>
        /// The reference of the match holding the addressed item.
        /// </summary>
        public DCPReference MatchOf()
        {
            return new DCPReference(this.PoolId, this.CollectionId, this.MatchId);
        }

        /// <summary>
        /// The reference of the scene holding the addressed item.
        /// </summary>
        public DCPReference SceneOf()
        {
            return new DCPReference(this.PoolId, this.CollectionId, this.MatchId, this.SceneId, 0);
        }

        /// <summary>
        /// True when <paramref name="other"/> is this item or lies inside it: every level this
        /// reference addresses is equal, the levels it leaves at 0 may hold anything.
        /// </summary>
        public bool IsEqualOrParentOf(DCPReference other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.Position >= 0 || this.TextualCommentId > 0)
            {
                return this.Equals(other);
            }

            long[] mine = this.Levels();
            long[] theirs = other.Levels();
            int depth = mine.Length;
            while (depth > 0 && mine[depth - 1] == 0)
            {
                depth--;
            }

            for (int i = 0; i < depth; i++)
            {
                if (mine[i] != theirs[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// "pool/collection/match/scene/segment".
        /// </summary>
        public string ToPathStringForm()
        {
            return string.Join("/", this.Levels());
        }

        public override bool Equals(object obj)
        {
            DCPReference other = obj as DCPReference;
            return other != null &&
                this.PoolId == other.PoolId &&
                this.CollectionId == other.CollectionId &&
                this.MatchId == other.MatchId &&
                this.SceneId == other.SceneId &&
                this.SegmentId == other.SegmentId &&
                this.Position == other.Position &&
                this.TextualCommentId == other.TextualCommentId;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(this.PoolId, this.CollectionId, this.MatchId, this.SceneId, this.SegmentId, this.Position, this.TextualCommentId);
        }

        public static bool operator ==(DCPReference left, DCPReference right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(DCPReference left, DCPReference right)
        {
            return !(left == right);
        }

        private long[] Levels()
        {
            return new long[] { this.PoolId, this.CollectionId, this.MatchId, this.SceneId, this.SegmentId };
        }
    }
}
