using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Wrapper class tagging a ²coded² value which may be null in which case <c>FreeText</c> is used.
    /// </summary>
    [DataContract]
    public class CodedValueOrFreeText : ICodedValue
    {
        /// <summary>
        /// Creates a new instance of the <see cref="CodedValueOrFreeText"/> from a value such as <c>valueOrFreeText.CodedValue</c> or a <c>freeText</c>
        /// value such as <c>valueOrFreeText.FreeText</c>.
        /// </summary>
        /// <param name="v">A simpleType value, e.g. <c>valueOrFreeText.CodedValue</c></param>
        /// <param name="dn">Additional information, eg. value.</param>
        /// <param name="s"></param>
        /// <param name="ot">Additional information based on code system.</param>
        public CodedValueOrFreeText(
            string v = null,
            string dn = null,
            string s = null,
            string ot = null)
        {
            // A non-blank v makes this a coded value. Otherwise a non-blank dn becomes free text.
            // If both are blank, neither is set.
            if (!string.IsNullOrWhiteSpace(v))
            {
                Value = new CodedValue
                        {
                            V = v,
                            DN = dn,
                            S = s,
                            OT = ot
                        };
            }
            else if (!string.IsNullOrWhiteSpace(dn))
            {
                FreeText = dn;
            }
        }

        /// <summary>
        /// Creates a new instance of this class from a coded value.
        /// </summary>
        /// <param name="value"></param>
        public CodedValueOrFreeText(CodedValue value)
        {
            // Still counts as free text unless value has non-blank V and DN.
            Value = value;
        }

        /// <summary>
        /// Creates a new instance of this class from a non coded value i.e. free text.
        /// </summary>
        /// <param name="freeText"></param>
        public CodedValueOrFreeText(string freeText)
        {
            FreeText = freeText;
        }

        /// <summary>
        /// Returns if the wrapped content is free text.
        /// </summary>
        public bool IsFreeText
        {
            // True whenever the content is not a full coded value, including when nothing is set.
            get
            {
                return !this.IsCodedValue;
            }
        }

        /// <summary>
        /// Returns if the wrapped content is a coded value.
        /// </summary>
        public bool IsCodedValue
        {
            // Needs both V and DN non-blank; a code without a display name is treated as free
            // text.
            get { return this.Value != null && !string.IsNullOrWhiteSpace(this.Value.V) && !string.IsNullOrWhiteSpace(this.Value.DN); }
        }

        /// <summary>
        /// Gets/Sets the free text.
        /// </summary>
        [DataMember]
        public string FreeText { get; set; }

        /// <summary>
        /// Gets/Sets the coded value.
        /// </summary>
        [DataMember]
        public CodedValue Value { get; set; }

        /// <summary>
        /// Reads give null and writes are dropped unless the content is a coded value. V and OT
        /// follow the same rule.
        /// </summary>
        public string S
        {
            get
            {
                if (!this.IsCodedValue)
                {
                    return null;
                }
                return this.Value.S;
            }
            set
            {
                if (this.IsCodedValue)
                {
                    this.Value.S = value;
                }
            }
        }

        public string V
        {
            get
            {
                if (!this.IsCodedValue)
                {
                    return null;
                }
                return this.Value.V;
            }
            // Writing a blank V turns the content into free text, since IsCodedValue then fails.
            set
            {
                if (this.IsCodedValue)
                {
                    this.Value.V = value;
                }
            }
        }

        /// <summary>
        /// Returns the coded display name when coded, otherwise the free text. Writes follow the
        /// same split.
        /// </summary>
        public string DN
        {
            get
            {
                string result = this.FreeText;
                if (this.IsCodedValue)
                {
                    result = this.Value.DN;
                }
                return result;
            }
            set
            {
                if (this.IsCodedValue)
                {
                    this.Value.DN = value;
                }
                else
                {
                    this.FreeText = value;
                }
            }
        }

        public string OT
        {
            get
            {
                if (!this.IsCodedValue)
                {
                    return null;
                }
                return this.Value.OT;
            }
            set
            {
                if (this.IsCodedValue)
                {
                    this.Value.OT = value;
                }
            }
        }
    }
}
