/*
 * Wraps a coded reimbursement value and an optional Atc underterm and derives display text from
 * them. Code reads the coded value's V, while Description, LongDescription and IsMainterm choose
 * between DN and the underterm.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class ReimbursementCode
    {
        [DataMember]
        public CodedValue Refusjonskode { get; set; }

        // Atc underterm (not always specified).
        [DataMember]
        public string Underterm { get; set; }

        public string Code
        {
            get
            {
                if (Refusjonskode != null)
                    return Refusjonskode.V;

                return null;
            }
        }

        public string Description
        {
            get
            {
                // A whitespace-only underterm counts as absent here. When Refusjonskode is also
                // null, the raw Underterm is returned, which may itself be null or blank.
                if (string.IsNullOrWhiteSpace(Underterm) && Refusjonskode != null)
                {
                    return Refusjonskode.DN;
                }
                else
                {
                    return Underterm;
                }
            }
        }

        public string LongDescription
        {
            get
            {
                if (Refusjonskode != null)
                {
                    // With DN "X" and Underterm "Y" the result is "X (Y)". With a blank Underterm
                    // it is just "X".
                    if (string.IsNullOrWhiteSpace(Underterm))
                        return Refusjonskode.DN;
                    else
                        return string.Format("{0} ({1})", Refusjonskode.DN, Underterm);
                }

                // Null whenever Refusjonskode is null, even if an underterm is set.
                return null;
            }
        }

        public bool IsMainterm
        {
            get
            {
                // Depends only on Underterm and ignores whether Refusjonskode is set.
                return string.IsNullOrWhiteSpace(Underterm);
            }
        }
    }
}
