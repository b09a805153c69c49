/*
 * Holds a coded value as the strings V, S, DN and OT in a serializable data contract, convertible
 * implicitly from the MsgHead, AppRec and Stds CV types. Conversions copy all four strings through
 * the protected constructor, and every == and != overload passes through the null-aware Eq helper
 * into the overridden Equals. Equality normally compares V and S; when either side is a
 * CodedValueStrictCompare it also requires an equal DN. GetHashCode uses only V and S, so it stays
 * consistent in both modes. The static delegates order by DN, V or OT. CompareByV calls
 * V.CompareTo, so the first argument's V must be non-null, while the DN and OT delegates use
 * String.Compare and sort nulls first.
 */
using System;
using System.CodeDom.Compiler;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class CodedValue : ICodedValue
    {
        [DataMember] public string DN { get; set; }
        [DataMember] public string V { get; set; }
        [DataMember] public string S { get; set; }
        [DataMember] public string OT { get; set; }

        // equality override operators for CV
        public static bool operator ==(
            CodedValue cv1,
            CodedValue cv2)
        {
            return Eq(cv1, cv2);
        }

        public static bool operator !=(
            CodedValue cv1,
            CodedValue cv2)
        {
            return !Eq(cv1, cv2);
        }

        // equality override operators for MsgHead CV
        public static implicit operator CodedValue(FM.Common.DataModel.MsgHead.V2006_05_24.CV cv)
        {
            // A null source converts to null rather than reaching the constructor, which reads all
            // four properties from its argument.
            if (cv != null)
            {
                return new CodedValue(cv);
            }
            return null;
        }
        public static bool operator ==(
            CodedValue cv1,
            FM.Common.DataModel.MsgHead.V2006_05_24.CV cv2)
        {
            return Eq(cv1, cv2);
        }
        public static bool operator ==(
            FM.Common.DataModel.MsgHead.V2006_05_24.CV cv2,
            CodedValue cv1)
        {
            // The operands are swapped so the CodedValue reaches Eq first, and its Equals,
            // including the strict DN rule, decides the result when it is non-null.
            return Eq(cv1, cv2);
        }

        public static bool operator !=(
            CodedValue cv1,
            FM.Common.DataModel.MsgHead.V2006_05_24.CV cv2)
        {
            return !Eq(cv1, cv2);
        }
        public static bool operator !=(
            FM.Common.DataModel.MsgHead.V2006_05_24.CV cv2,
            CodedValue cv1)
        {
            return !Eq(cv1, cv2);
        }

        // equality override operators for AppRec CV
        public static implicit operator CodedValue(FM.Common.DataModel.AppRec.V2004_11_20.CV cv)
        {
            if (cv != null)
            {
                return new CodedValue(cv);
            }
            return null;
        }

        public static bool operator ==(
            CodedValue cv1,
            FM.Common.DataModel.AppRec.V2004_11_20.CV cv2)
        {
            return Eq(cv1, cv2);
        }
        public static bool operator ==(
            FM.Common.DataModel.AppRec.V2004_11_20.CV cv2,
            CodedValue cv1)
        {
            return Eq(cv1, cv2);
        }

        public static bool operator !=(
            CodedValue cv1,
            FM.Common.DataModel.AppRec.V2004_11_20.CV cv2)
        {
            return !Eq(cv1, cv2);
        }
        public static bool operator !=(
            FM.Common.DataModel.AppRec.V2004_11_20.CV cv2,
            CodedValue cv1)
        {
            return !Eq(cv1, cv2);
        }

        // equality override operators for Stds CV
        public static implicit operator CodedValue(FM.Common.DataModel.Stds.CV cv)
        {
            if (cv != null)
            {
                return new CodedValue(cv);
            }
            return null;
        }

        public static bool operator ==(
            CodedValue cv1,
            FM.Common.DataModel.Stds.CV cv2)
        {
            return Eq(cv1, cv2);
        }
        public static bool operator ==(
            FM.Common.DataModel.Stds.CV cv2,
            CodedValue cv1)
        {
            return Eq(cv1, cv2);
        }

        public static bool operator !=(
            CodedValue cv1,
            FM.Common.DataModel.Stds.CV cv2)
        {
            return !Eq(cv1, cv2);
        }
        public static bool operator !=(
            FM.Common.DataModel.Stds.CV cv2,
            CodedValue cv1)
        {
            return !Eq(cv1, cv2);
        }

        /// <summary>
        /// The object-typed parameters make the null tests reference checks that cannot re-enter
        /// the operator overloads. Two nulls are equal; with one null, the other side's
        /// Equals(null) decides. The method is protected so derived types can reuse it.
        /// </summary>
        protected static bool Eq(object cv1, object cv2)
        {
            if (cv1 == null && cv2 == null)
            {
                return true;
            }
            if (cv1 == null)
            {
                return cv2.Equals(cv1);
            }
            return cv1.Equals(cv2);
        }

        /// <summary>
        /// Returns true for a null reference or a V that is null, empty or whitespace. DN, S and OT
        /// are not consulted, so a value carrying only a DN still counts as empty.
        /// </summary>
        public static bool IsNullOrEmpty(CodedValue value)
        {
            return value == null || String.IsNullOrWhiteSpace(value.V);
        }

        public static CodedValue Empty()
        {
            // V, DN and OT are set to empty strings, while S keeps what the default constructor
            // copied from a fresh Stds.CV. IsNullOrEmpty returns true for the result.
            return new CodedValue()
            {
                V=string.Empty,
                DN=string.Empty,
                OT=string.Empty
            };         
        }
        /// <summary>
        /// For CV  object creation
        /// </summary>
        public CodedValue()
            : this(new FM.Common.DataModel.Stds.CV())
        {
        }

        /// <summary>
        /// For CV object creation
        /// </summary>
        protected CodedValue(ICodedValue wrapped)
        {
            // All four strings are copied from the source. The default constructor passes a new
            // Stds.CV, and each implicit conversion passes the incoming CV.
            this.DN = wrapped.DN;
            this.V = wrapped.V;
            this.S = wrapped.S;
            this.OT = wrapped.OT;
        }
        #region Equality overrides
        public override bool Equals(object obj)
        {
            var cv = obj as ICodedValue;
            // Strict mode applies when the argument is a CodedValueStrictCompare, or when the
            // argument is any non-null ICodedValue and this instance is strict. This makes
            // a.Equals(b) and b.Equals(a) choose the same mode for a plain and a strict value.
            if (cv is CodedValueStrictCompare || ((cv != null) && this is CodedValueStrictCompare))
            {
                // For example, V="1", S="x", DN="A" against V="1", S="x", DN="B" is false here,
                // but true in the lenient branch below.
                return cv.V == V && cv.S == S && cv.DN == DN;
            }
            if (cv != null)
            {
                return cv.V == V && cv.S == S;
            }
            // Arguments that are not an ICodedValue, including null, fall back to reference
            // equality.
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            var result = 0;
            if (V != null)
            {
                result = result + this.V.GetHashCode();
            }
            if (S != null)
            {
                // The factor 5 means that V="a", S="b" and V="b", S="a" generally hash
                // differently, and the sum wraps silently in the default unchecked context. DN is
                // excluded because lenient equality ignores it.
                result = result + 5 * this.S.GetHashCode();
            }
            return result;
        }
        #endregion

        #region Overrides of CV to provide correct output from internal serialization
        public override string ToString()
        {
            // The instance is cast to the CV type imported from MsgHead, and that type's ToString
            // produces the text.
            return ((CV)this).ToString();
        }
        #endregion

        /// <summary>
        /// Simple comparer on the DN property.
        /// </summary>
        public static Comparison<CodedValue> CompareByDn = (cs1, cs2) => string.Compare(cs1.DN, cs2.DN);

        /// <summary>
        /// Simple comparer on the V property.
        /// </summary>
        public static Comparison<CodedValue> CompareByV = (cs1, cs2) => cs1.V.CompareTo(cs2.V);

        /// <summary>
        /// Simple comparer on the OT property.
        /// </summary>
        public static Comparison<CodedValue> CompareByOt = (cs1, cs2) => string.Compare(cs1.OT, cs2.OT);
    }
}
