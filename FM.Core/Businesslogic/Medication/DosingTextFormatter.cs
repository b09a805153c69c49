/*
 * Turns a coded short dose and an optional coded dose unit into display text, using two coding
 * systems that the repository fetches on the first call. GetKortdoseForDssn loads the code tables,
 * checks that each argument belongs to the expected coding system, and finds the element for each
 * code. It then picks a term for each element, preferring Nynorsk over Bokmål, and fills the dose
 * text's placeholders from the unit term.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Exceptions;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Medication
{
    public interface IDosingTextFormatter
    {
        String GetKortdoseForDssn(CodedValue kortdose, CodedValue dosingUnit);
    }

    public class DosingTextFormatter : IDosingTextFormatter
    {
        private const string NorskBokmal = "NOB";
        private const string NorskNynorsk = "NON";

        /// <summary>
        /// Each table stays null until the load finds it by its Info.Id, and is then kept for the
        /// life of the instance.
        /// </summary>
        private OppfKodeverk kodeverk7480;
        private OppfKodeverk kodeverk7478;
        /// <summary>
        /// The lock is static, so all instances share it, while each instance keeps its own tables.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

        private ICodingSystemRepository codingSystemRepository;

        public DosingTextFormatter(ICodingSystemRepository codingSystemRepository)
        {
            this.codingSystemRepository = codingSystemRepository;
        }

        /// <summary>
        /// Only one thread can hold the upgradeable read lock at a time, so concurrent first calls
        /// queue here instead of fetching in parallel.
        /// </summary>
        private void LoadCodingSystemsIfNeeded()
        {
            locker.EnterUpgradeableReadLock();
            try
            {
                if (HasDataBeenLoaded)
                    return;
                locker.EnterWriteLock();
                try
                {
                    // The check is repeated after taking the write lock and before fetching.
                    if (HasDataBeenLoaded)
                        return;

                    //Se oids
                    //2.16.578.1.12.4.1.1.7478 Medisinsk viktig kortdose
                    //2.16.578.1.12.4.1.1.7480 Kortdose enhet

                    var codingSystems =
                        codingSystemRepository.FetchCodingSystems(new List<string>
                                                                      {
                                                                          "2.16.578.1.12.4.1.1.7478",
                                                                          "2.16.578.1.12.4.1.1.7480"
                                                                      });


                    // Entries with a null Info or any other id are skipped.
                    foreach (OppfKodeverk oppfKodeverk in codingSystems)
                    {
                        if (oppfKodeverk.Info != null && oppfKodeverk.Info.Id.Equals("2.16.578.1.12.4.1.1.7480"))
                        {
                            kodeverk7480 = oppfKodeverk;
                        }
                        else if (oppfKodeverk.Info != null && oppfKodeverk.Info.Id.Equals("2.16.578.1.12.4.1.1.7478"))
                        {
                            kodeverk7478 = oppfKodeverk;
                        }
                    }
                }
                finally
                {
                    locker.ExitWriteLock();
                }
            }
            finally
            {
                locker.ExitUpgradeableReadLock();
            }
        }     
        
        /// <summary>
        /// The load counts as done only when both tables were found; if either is missing, every
        /// call fetches again.
        /// </summary>
        private bool HasDataBeenLoaded
        {
            get { return kodeverk7478 != null && kodeverk7480 != null; }
        }

        public String GetKortdoseForDssn(CodedValue kortdose, CodedValue dosingUnit)
        {
            // Loading happens before argument checks, so even a call that throws can trigger a
            // fetch.
            LoadCodingSystemsIfNeeded();

            if (kortdose == null)
            {
                throw new ArgumentFaultException("No kortdose was specified.");
            }

            if (kortdose.S != "2.16.578.1.12.4.1.1.7478")
            {
                throw new ArgumentFaultException(String.Format("Wrong coding system, expected '{0}', but was '{1}'",
                                                               "2.16.578.1.12.4.1.1.7478", kortdose.S));
            }

            // A null unit, or a unit with a null system, passes and just yields no unit term.
            if (dosingUnit != null && dosingUnit.S != null && dosingUnit.S != "2.16.578.1.12.4.1.1.7480")
            {
                throw new ArgumentFaultException(String.Format("Wrong coding system, expected '{0}', but was '{1}'",
                                                               "2.16.578.1.12.4.1.1.7480", dosingUnit.S));
            }

            if (kodeverk7478 == null || kodeverk7480 == null)
                return String.Empty;

            String enhetKode = dosingUnit != null ? dosingUnit.V : null;
            String doseKode = kortdose.V;

            // SingleOrDefault throws if more than one element carries the same code.
            Element doseKodeverk = kodeverk7478.Element.SingleOrDefault(x => x.Kode.Equals(doseKode));

            Element enhetKodeverk = kodeverk7480.Element.SingleOrDefault(x => x.Kode.Equals(enhetKode));

            if (doseKodeverk == null || doseKodeverk.Term.Count == 0)
            {
                return String.Empty;
            }

            Term kortdoseTerm = doseKodeverk.Term[0];
            // A lone term is used whatever its language; with several, Nynorsk wins, then Bokmål,
            // else null and an empty result.
            if (doseKodeverk.Term.Count > 1)
            {
                kortdoseTerm = doseKodeverk.Term.SingleOrDefault(x => x.Sprak.V.Equals(NorskNynorsk));
                kortdoseTerm = kortdoseTerm ?? doseKodeverk.Term.SingleOrDefault(x => x.Sprak.V.Equals(NorskBokmal));
            }

            if (kortdoseTerm == null)
                return String.Empty;

            Term enhetTerm = null;
            if (enhetKodeverk != null)
            {
                enhetTerm = enhetKodeverk.Term[0];
                if (enhetKodeverk.Term.Count > 1)
                {
                    enhetTerm = enhetKodeverk.Term.SingleOrDefault(x => x.Sprak.V.Equals(NorskNynorsk));
                    enhetTerm = enhetTerm ?? enhetKodeverk.Term.SingleOrDefault(x => x.Sprak.V.Equals(NorskBokmal));
                }
            }

            // For example, dose text "1 <dose>" with a unit term whose Term1 is "tablett" becomes
            // "1 tablett". Without a unit term, the placeholders stay in the text.
            String ret = kortdoseTerm.BeskrivelseTerm;
            if (enhetTerm != null)
            {
                ret = ret.Replace("<dose>", enhetTerm.Term1);
                ret = ret.Replace("<doser>", enhetTerm.BeskrivelseTerm);
            }

            return ret;
        }
    }
}
