/*
 * Data contract holding an active ingredient's identifier and name, set once through the
 * constructor and serialized through their private setters.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class ActiveIngredient : IActiveIngredient
    {
        public ActiveIngredient(string virkestoffId, string name)
        {
            VirkestoffId = virkestoffId;
            Name = name;
        }

        [DataMember]
        public string VirkestoffId { get; private set; }
        [DataMember]
        public string Name { get; private set; }
    }
}
