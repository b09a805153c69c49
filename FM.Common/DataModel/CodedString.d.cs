/*
 * Holds a DN and V pair as a serializable data contract. It can be built implicitly from the
 * MsgHead, AppRec and Stds CS types and compared with each of them by value. Each conversion
 * copies DN and V through the private constructor, so the new object holds its own references to
 * those two strings. Every == and != overload goes through the null-aware Eq helper and from there
 * to the overridden Equals, so two values compare equal when their V matches. The static
 * CompareByDn and CompareByV delegates and their IComparer counterparts use String.Compare, which
 * is culture-sensitive, sorts a null DN or V before any string, and dereferences both elements, so
 * elements must not be null.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class CodedString : ICodedString
    {
        [DataMember] public String DN { get; set; }
        [DataMember] public String V { get; set; }

        // equality override operators for CS
        public static bool operator ==(CodedString cs1,
            CodedString cs2)
        {
            return Eq(cs1, cs2);
        }

        public static bool operator !=(CodedString cs1,
            CodedString cs2)
        {
            return !Eq(cs1, cs2);
        }

        // equality override operators for MsgHead CS
        public static implicit operator CodedString(FM.Common.DataModel.MsgHead.V2006_05_24.CS cs)
        {
            // A null source converts to a null CodedString instead of reaching the constructor,
            // which reads DN and V from its argument.
            if (cs != null)
            {
                return new CodedString(cs);
            }
            return null;
        }

        public static bool operator ==(CodedString cs1,
            FM.Common.DataModel.MsgHead.V2006_05_24.CS cs2)
        {
            return Eq(cs1, cs2);
        }

        /// <summary>
        /// The operands are swapped so the CodedString is always the first argument to Eq, and its
        /// own Equals decides the result whenever it is non-null.
        /// </summary>
        public static bool operator ==(FM.Common.DataModel.MsgHead.V2006_05_24.CS cs2,
                                       CodedString cs1)
        {
            return Eq(cs1, cs2);
        }

        public static bool operator !=(CodedString cs1,
            FM.Common.DataModel.MsgHead.V2006_05_24.CS cs2)
        {
            return !Eq(cs1, cs2);
        }

        public static bool operator !=(FM.Common.DataModel.MsgHead.V2006_05_24.CS cs2,
                                       CodedString cs1)
        {
            return !Eq(cs1, cs2);
        }

        // equality override operators for AppRec CS
        public static implicit operator CodedString(FM.Common.DataModel.AppRec.V2004_11_20.CS cs)
        {
            if (cs != null)
            {
                return new CodedString(cs);
            }
            return null;
        }

        public static bool operator ==(CodedString cs1,
            FM.Common.DataModel.AppRec.V2004_11_20.CS cs2)
        {
            return Eq(cs1, cs2);
        }

        public static bool operator ==(FM.Common.DataModel.AppRec.V2004_11_20.CS cs2,
                                       CodedString cs1)
        {
            return Eq(cs1, cs2);
        }

        public static bool operator !=(CodedString cs1,
            FM.Common.DataModel.AppRec.V2004_11_20.CS cs2)
        {
            return !Eq(cs1, cs2);
        }

        public static bool operator !=(FM.Common.DataModel.AppRec.V2004_11_20.CS cs2,
                                       CodedString cs1)
        {
            return !Eq(cs1, cs2);
        }

        // equality override operators for Stds CS
        public static implicit operator CodedString(FM.Common.DataModel.Stds.CS cs)
        {
            if (cs != null)
            {
                return new CodedString(cs);
            }
            return null;
        }

        public static bool operator ==(CodedString cs1,
            FM.Common.DataModel.Stds.CS cs2)
        {
            return Eq(cs1, cs2);
        }

        public static bool operator ==(FM.Common.DataModel.Stds.CS cs2,
                                       CodedString cs1)
        {
            return Eq(cs1, cs2);
        }

        public static bool operator !=(CodedString cs1,
            FM.Common.DataModel.Stds.CS cs2)
        {
            return !Eq(cs1, cs2);
        }

        public static bool operator !=(FM.Common.DataModel.Stds.CS cs2,
                                       CodedString cs1)
        {
            return !Eq(cs1, cs2);
        }

        /// <summary>
        /// The parameters are typed object, so the == null tests here are plain reference checks
        /// and cannot recurse into the overloaded operators above. Two nulls are equal. With
        /// exactly one null, the non-null side's Equals(null) decides; for a CodedString that falls
        /// through to object.Equals and returns false.
        /// </summary>
        private static bool Eq(object cs1,
                               object cs2)
        {
            if (cs1 == null && cs2 == null)
            {
                return true;
            }
            if (cs1 == null)
            {
                return cs2.Equals(cs1);
            }
            return cs1.Equals(cs2);
        }

        /// <summary>
        /// For CS object creation
        /// </summary>
        public CodedString()
            : this(new FM.Common.DataModel.Stds.CS())
        {
        }

        /// <summary>
        /// For CS object creation 
        /// </summary>
        private CodedString(ICodedString wrapped)
        {
            // Only DN and V are copied. The public parameterless constructor passes a fresh
            // Stds.CS, so a new CodedString starts with whatever DN and V that type initialises.
            this.DN = wrapped.DN;
            this.V = wrapped.V;
        }

        #region Equality overrides
        /// <summary>
        /// Any ICodedString with the same V is equal, whatever its DN or concrete type; for
        /// example, V="A", DN="x" equals V="A", DN="y". Arguments that are not an ICodedString,
        /// including null, fall back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            var cs = obj as ICodedString;
            if (cs != null)
            {
                return cs.V == V;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Only V is hashed, matching Equals, and a null V hashes to 0, so instances that Equals
        /// treats as equal always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            var result = 0;
            if (V != null)
            {
                result = result + this.V.GetHashCode();
            }
            return result;
        }

        #endregion
        #region Overrides of CS to provide correct output from internal serialization

        /// <summary>
        /// The text comes from the CS type imported from MsgHead: the instance is cast to that type
        /// and its ToString produces the output.
        /// </summary>
        public override string ToString()
        {
            return ((CS)this).ToString();
        }
        #endregion
        /// <summary>
        /// Simple comparer on the DN property.
        /// </summary>
        public static Comparison<CodedString> CompareByDn = (cs1, cs2) => String.Compare(cs1.DN, cs2.DN);

        /// <summary>
        /// Simple comparer on the V property.
        /// </summary>
        public static Comparison<CodedString> CompareByV = (cs1, cs2) => String.Compare(cs1.V, cs2.V);

        /// <summary>
        /// This instance of IComparer is based on the CompareByDn property.
        /// </summary>
        public static IComparer<CodedString> CompareByDnComparer = new FuncComparer<CodedString>(
                (cs1, cs2) => String.Compare(cs1.DN, cs2.DN));

        /// <summary>
        /// This instance of IComparer is based on the CompareByV property.
        /// </summary>
        public static IComparer<CodedString> CompareByVComparer = new FuncComparer<CodedString>(
                (cs1, cs2) => String.Compare(cs1.V, cs2.V));
    }

    /// <summary>
    /// Generic IComparer to make it easier to create sort order mechanisms based on simple anonymous methods.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class FuncComparer<T> : IComparer<T>
    {
        /// <summary>
        /// This is the delegate supplied at construction; Compare forwards both arguments to it
        /// unchanged, so its handling of nulls is the comparer's handling of nulls.
        /// </summary>
        private readonly Comparison<T> comparison;

        public FuncComparer(Comparison<T> comparison)
        {
            this.comparison = comparison;
        }
        /// <summary>
        /// Adapts a Comparison&lt;T&gt; to IComparer&lt;T&gt;, so the DN and V orderings can be
        /// passed to APIs that take a comparer object, such as List&lt;T&gt;.Sort or OrderBy.
        /// </summary>
        public int Compare(T x, T y)
        {
            return comparison(x, y);
        }
    }
}
