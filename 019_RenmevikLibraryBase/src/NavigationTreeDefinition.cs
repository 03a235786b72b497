using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A navigation tree: the levels a user browses content by.
    /// </summary>
    [DataContract]
    public class NavigationTreeDefinition
    {
        public NavigationTreeDefinition()
        {
            Levels = new NavigationTreeDefinitionItemList();
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public NavigationTreeDefinitionItemList Levels { get; set; }

        /// <summary>
        /// Makes <paramref name="target"/> an independent copy of this definition.
        /// </summary>
        public void DeepCopyTo(NavigationTreeDefinition target)
        {
            target.Name = Name;
            target.Levels = new NavigationTreeDefinitionItemList();
            foreach (NavigationTreeDefinitionItem item in Levels)
            {
                target.Levels.Add(new NavigationTreeDefinitionItem { Level = new Keyword(item.Level), SearchSource = item.SearchSource });
            }
        }
    }
}
