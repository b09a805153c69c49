/*
 * Turns the loaded coding-system elements into CodedValue items tagged with the subclass OID, and
 * looks up one value by its code. For each element, All prefers the term whose language V
 * upper-cases to "NO" and otherwise uses the first term. It maps the code, term text and
 * description into V, DN and OT.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using M30 = FM.Common.DataModel.M30;

namespace VALMEBEX.Common.DataModel
{
    public abstract class CodingSystemCodedValueBase : CodingSystemBase, ICodingSystem<CodedValue>
    {
        public abstract override string Oid { get; }

        protected CodingSystemCodedValueBase(M30.V2013_10_08.OppfKodeverk kodeverk) : base(kodeverk)
        {
        }

        public virtual IList<CodedValue> All
        {
            get
            {
                var codedValues = new List<CodedValue>();

                // AllElements re-sorts on each access, so this check and the loop each rebuild the
                // list.
                if (AllElements != null && AllElements.Count > 0)
                {
                    foreach (var item in AllElements)
                    {
                        var t = item.Term.FirstOrDefault(term => term.Sprak != null && term.Sprak.V.ToUpper() == "NO") ?? item.Term.First();

                        var codedValue = new CodedValue { S = Oid, V = item.Kode, DN = t.Term1, OT = t.BeskrivelseTerm };

                        codedValues.Add(codedValue);
                    }
                }
                
                return codedValues;
            }
        }

        public virtual CodedValue FromValue(string value)
        {
            // FromValue rebuilds All on every call. It always returns a new CodedValue with the
            // given V and the OID. DN is the first match's display name, or null when the code is
            // not found.
            var allWithMatchingValue = All.Where(item => item.V == value);
            var fetched = allWithMatchingValue.FirstOrDefault();

            return new CodedValue { V = value, S = Oid, DN = (fetched == null) ? null : fetched.DN };
        }
    }
}
