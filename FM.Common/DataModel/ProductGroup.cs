/*
 * Supplies the code list for a product group code system identified by a fixed OID, on top of a
 * base class that takes an OppfKodeverk. All returns the base entries sorted by V when the base
 * has any. Otherwise it returns a cached list of three built-in entries whose V values come from
 * Fib, Nib and Fenylketonuri and whose S is the OID.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.M30.V2013_10_08;
using VALMEBEX.Common.DataModel;

namespace FM.Common.DataModel
{
    /// <summary>
    /// ProduktGruppeVerdier
    /// </summary>
    public class ProductGroup : CodingSystemCodedValueBase, IProductGroup
    {
        /// <summary>
        /// This constant is what the Oid override returns, and the built-in entries in All carry it
        /// as their S.
        /// </summary>
        public const string oid = "2.16.578.1.12.4.1.1.7403";

        /// <summary>
        /// Konstruktør
        /// </summary>
        /// <param name="kodeverk"></param>
        public ProductGroup(OppfKodeverk kodeverk)
            : base(kodeverk)
        {
        }

        /// <summary>
        /// List of all CodedValues sorted by value (Verdi) in list
        /// </summary>
        private List<CodedValue> allList;

        /// <summary>
        /// Sortert List of all CodedValues 
        /// </summary>

        public override IList<CodedValue> All
        {
            get
            {
                // The sorted copy is rebuilt on every read while the base list has entries, so
                // base changes show on the next read. OrderBy uses the default culture-aware
                // string comparer, so "6" sorts before "603".
                if (base.All != null && base.All.Count > 0)
                {
                    allList = base.All.OrderBy(cv => cv.V).ToList();
                }
                else if (allList == null || allList.Count == 0)
                {

                    // This fallback is built only when the base has no entries and nothing is
                    // cached yet. Later reads return the same list instance, so a caller that
                    // changes it changes the cache.
                    allList = new List<CodedValue>
                              {
                                  new CodedValue
                                  {
                                      // S reads the overridden Oid, so every built-in entry
                                      // carries the constant declared above.
                                      S = this.Oid,
                                      V = this.Fib,
                                      DN = "Medisinsk forbruksmateriell"
                                  },
                                  new CodedValue
                                  {
                                      S = this.Oid,
                                      V = this.Nib,
                                      DN = "Næringsmidler"
                                  },
                                  new CodedValue
                                  {
                                      S = this.Oid,
                                      V = this.Fenylketonuri,
                                      DN = "Næringsmidler ved Fenylketonuri (Føllings sykdom)"
                                  }
                              };
                }
                return allList;
            }
        }

        public override string Oid
        {
            get{ return ProductGroup.oid; }
        }

        /// <summary>
        /// Medical Consumables
        /// </summary>
        public string Fib
        {
            get { return "5"; }
        }

        /// <summary>
        /// Special Foodstuffs
        /// </summary>
        public string Nib
        {
            get { return "6"; }
        }
        
        /// <summary>
        /// Special foodstuffs Phenylketonuri
        /// </summary>
        public string Fenylketonuri
        {
            get { return "603"; }
        }
    }
}
