/*
 * Builds one combined LegemidlerIBruk list from the M25.1, M25.2 and M25.3 documents carried in
 * MsgHead messages. Each public entry point takes the documents from a single message, or decodes
 * a batch of base64 messages from a Multidosepasient. The two Merge entry points also reject
 * documents whose lines repeat an Id and register each message through the repository; MergeAll
 * does neither. The registration result, or a force or samstemming flag, decides whether a
 * document takes part. Each chosen document is paired with its message GenDate and sent to a
 * selector, which picks the base document and calls MergeM251, MergeM252 or MergeM253. That call
 * copies the base lines and pulls SisteUtlevering and Sporsmal from matching lines in the other
 * documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common;
using FM.Common.Framework;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.KritiskInformasjon.V2013_04_25;
using M251 = FM.Common.DataModel.M251.V2013_10_08;
using M252 = FM.Common.DataModel.M252.V2013_10_08;
using M253 = FM.Common.DataModel.M253.V2013_10_08;

using FM.Common.DataModel.M912.V2014_01_21;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.ReseptFormidler
{
	/// <summary>
	/// Holds no mutable state beyond its three readonly collaborators; every merge builds a fresh
	/// LegemidlerIBruk, so results never carry over between calls.
	/// </summary>
	public class MergeM25 : IMergeM25
	{
        /// <summary>
        /// Registers each incoming M25 message; its boolean result decides whether that message's
        /// document is admitted to a merge.
        /// </summary>
        private readonly IM25MessagesRepository m25MessagesRepository;
        /// <summary>
        /// Turns base64 payloads from the Multidosepasient into MsgHead; a null result is treated
        /// as an unusable message and skipped.
        /// </summary>
        private readonly ITryToParseAndValidateXmlFromBase64 base64Decoder;
	    /// <summary>
	    /// Supplies ShowLastNameFirstInFullName when the M25.1 sender's name is built.
	    /// </summary>
	    private readonly IServerConfiguration serverConfiguration;

        public MergeM25(IM25MessagesRepository m25MessagesRepository, ITryToParseAndValidateXmlFromBase64 base64Decoder, IServerConfiguration serverConfiguration)
        {
            this.m25MessagesRepository = m25MessagesRepository;
            this.base64Decoder = base64Decoder;
            this.serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// This Merge method will merge a single M25.2 or M25.3 message
        /// </summary>
        public LegemidlerIBruk Merge(MsgHead msgHead, Guid patientId, bool forceMerge = false)
        {
            // Both document kinds are looked up independently; when one message holds both, M25.2
            // is tried first.
            var m252 = msgHead.ExistsSingleDocumentOfType<M252.LegemidlerIBruk>() ? msgHead.FindSingleDocument<M252.LegemidlerIBruk>() : null;
            var m253 = msgHead.ExistsSingleDocumentOfType<M253.LegemidlerIBruk>() ? msgHead.FindSingleDocument<M253.LegemidlerIBruk>() : null;

            if (m252 != null)
            {
                // The duplicate check throws before registration, so a message rejected here is
                // never passed to the repository.
                var duplicatedLibIds = HasDuplicatedLibIds(msgHead, M25MessageType.M252Response);
                if(duplicatedLibIds) throw new ArgumentException("M25.2 message contains duplicated entries (same Id on more than one EnkeltoppforingLIB element). Processing of the message has been aborted.");
                
                var m252Wasnt1AlreadySavedInTheDb = m25MessagesRepository.RegisterM25Message(patientId, M25MessageType.M252Response, msgHead, true, false);

                // When registration returns false and forceMerge is off, this branch does not
                // return: control falls through to any M25.3 document in the same message, and
                // otherwise to the null result.
                if (m252Wasnt1AlreadySavedInTheDb || forceMerge)
                {
                    var m252Tuple = new Tuple<M252.LegemidlerIBruk, DateTime>(m252, msgHead.MsgInfo.GenDate);
                    // Only the M25.2 tuple is passed, so the date selector sees a single source
                    // and always takes its M25.2 branch.
                    return Merge(null, m252Tuple, null);
                }
            }

            // Reached when there is no M25.2 document or it was not admitted; the same duplicate
            // check, registration and admission rule apply.
            if (m253 != null)
            {
                var duplicatedLibIds = HasDuplicatedLibIds(msgHead, M25MessageType.M253Response);
                if (duplicatedLibIds) throw new ArgumentException("M25.3 message contains duplicated entries (same Id on more than one EnkeltoppforingLIB element). Processing of the message has been aborted.");

                var m253Wasnt1AlreadySavedInTheDb = m25MessagesRepository.RegisterM25Message(patientId, M25MessageType.M253Response, msgHead, true, false);

                if (m253Wasnt1AlreadySavedInTheDb || forceMerge)
                {
                    var m253Tuple = new Tuple<M253.LegemidlerIBruk, DateTime>(m253, msgHead.MsgInfo.GenDate);
                    return Merge(null, null, m253Tuple);
                }
            }

            // If no M25 message of any type was found, we'll return null
            return null;
        }

        /// <summary>
        /// This Merge method will merge a single M25.1, M25.2 or M25.3 message
        /// </summary>
        public LegemidlerIBruk MergeAll(MsgHead msgHead)
        {
            // The first present document kind, in the order M25.1, M25.2, M25.3, is merged on its
            // own, and any other kinds in the same message are ignored.
            var m251 = msgHead.ExistsSingleDocumentOfType<M251.LegemidlerIBruk>() ? msgHead.FindSingleDocument<M251.LegemidlerIBruk>() : null;
            var m252 = msgHead.ExistsSingleDocumentOfType<M252.LegemidlerIBruk>() ? msgHead.FindSingleDocument<M252.LegemidlerIBruk>() : null;
            var m253 = msgHead.ExistsSingleDocumentOfType<M253.LegemidlerIBruk>() ? msgHead.FindSingleDocument<M253.LegemidlerIBruk>() : null;
            
            if (m251 != null)
            {
                var m251Tuple = new Tuple<M251.LegemidlerIBruk, DateTime>(m251, msgHead.MsgInfo.GenDate);
                return Merge(m251Tuple, null, null);
            }
            
            if (m252 != null)
            {             
                var m252Tuple = new Tuple<M252.LegemidlerIBruk, DateTime>(m252, msgHead.MsgInfo.GenDate);
                return Merge(null, m252Tuple, null);
            }

            if (m253 != null)
            {               
                var m253Tuple = new Tuple<M253.LegemidlerIBruk, DateTime>(m253, msgHead.MsgInfo.GenDate);
                return Merge(null, null, m253Tuple);
            }

            // If no M25 message of any type was found, we'll return null
            return null;
        }

        /// <summary>
        /// Decodes every base64 message in the record and keeps at most one document per kind; a
        /// later message of the same kind replaces an earlier one. Returns the merged list with
        /// metadata about the sources used. When m912 or its message list is null or empty, a
        /// default M25MergeSources is returned.
        /// </summary>
        public M25MergeSources Merge(Multidosepasient m912, Guid patientId, bool doSamstemming = false, Sender sender = null)
        {
            if (m912 != null && m912.VarerIBrukB64 != null && m912.VarerIBrukB64.Any())
            {
                Tuple<M251.LegemidlerIBruk, DateTime> m251Tuple = null;
                Tuple<M252.LegemidlerIBruk, DateTime> m252Tuple = null;
                Tuple<M253.LegemidlerIBruk, DateTime> m253Tuple = null;

                string m251LegeName = null;
                string m252PharmacyName = null;
                string m253PharmacyName = null;

                bool duplicatedLibIds = false;
                // Meaningful only when duplicatedLibIds is true; each rejected message overwrites
                // it, so it names the kind of the last rejected message.
                M25MessageType m25MessageType = M25MessageType.M251Response;

                List<Address> allAdressess = new List<Address>();
                // Accumulates the line Ids of every admitted M25.3 message, while m253Tuple keeps
                // only the last one.
                var M253LibIds = new List<Guid>();

                foreach (var vareIBrukB64 in m912.VarerIBrukB64)
                {
                    // Messages that fail to parse or validate come back null and leave the result
                    // untouched.
                    var message = base64Decoder.TryParseAndValidateXml<MsgHead>(vareIBrukB64, false);
                    if (message != null)
                    {
                        if (message.MsgInfo.Type == MessageType.MessageTypeM251())
                        {
                            // The name is taken before the duplicate check, so M251Doctor is
                            // reported even for a rejected message, and a later M25.1 message
                            // overwrites it.
                            m251LegeName = message.MsgInfo != null && message.MsgInfo.Sender != null && message.MsgInfo.Sender.Organisation != null && message.MsgInfo.Sender.Organisation.HealthcareProfessional != null ? message.MsgInfo.Sender.Organisation.HealthcareProfessional.FullName(serverConfiguration.ShowLastNameFirstInFullName) : null;
                            var duplicatedm251LibIds = HasDuplicatedLibIds(message, M25MessageType.M251Response);
                            if (duplicatedm251LibIds)
                            {
                                duplicatedLibIds = true;
                                m25MessageType = M25MessageType.M251Response;
                                // continue skips registration and also the patient address
                                // collection at the end of the loop body for this message.
                                continue;
                            }
                            // A true result, or doSamstemming, admits the document; otherwise the
                            // document is left out of the merge.
                            var m251Wasnt1AlreadySavedInTheDb = m25MessagesRepository.RegisterM25Message(patientId, M25MessageType.M251Response, message, false, false);
                            if (m251Wasnt1AlreadySavedInTheDb || doSamstemming)
                            {
                                m251Tuple = new Tuple<M251.LegemidlerIBruk, DateTime>(message.FindSingleDocument<M251.LegemidlerIBruk>(), message.MsgInfo.GenDate);
                                // The envelope sender is put on the document because the MergeM25x
                                // routines copy the document's Sender into the merged result.
                                m251Tuple.Item1.Sender = message.MsgInfo.Sender;
                            }
                        }

                        if (message.MsgInfo.Type == MessageType.MessageTypeM252())
                        {
                            // Same pattern as the M25.1 branch, but the sender organisation name
                            // becomes M252Pharmacy.
                            m252PharmacyName = message.MsgInfo != null && message.MsgInfo.Sender != null && message.MsgInfo.Sender.Organisation != null ? message.MsgInfo.Sender.Organisation.OrganisationName : null;
                            var duplicatedm252LibIds = HasDuplicatedLibIds(message, M25MessageType.M252Response);
                            if (duplicatedm252LibIds)
                            {
                                duplicatedLibIds = true;
                                m25MessageType = M25MessageType.M252Response;
                                continue;
                            }
                            var m252Wasnt1AlreadySavedInTheDb = m25MessagesRepository.RegisterM25Message(patientId, M25MessageType.M252Response, message, false, false);
                            if (m252Wasnt1AlreadySavedInTheDb || doSamstemming)
                            {
                                m252Tuple = new Tuple<M252.LegemidlerIBruk, DateTime>(message.FindSingleDocument<M252.LegemidlerIBruk>(), message.MsgInfo.GenDate);
                                m252Tuple.Item1.Sender = message.MsgInfo.Sender;
                            }
                        }

                        if (message.MsgInfo.Type == MessageType.MessageTypeM253())
                        {
                            m253PharmacyName = message.MsgInfo != null && message.MsgInfo.Sender != null && message.MsgInfo.Sender.Organisation != null ? message.MsgInfo.Sender.Organisation.OrganisationName : null;
                            var duplicatedm253LibIds = HasDuplicatedLibIds(message, M25MessageType.M253Response);
                            if (duplicatedm253LibIds)
                            {
                                duplicatedLibIds = true;
                                m25MessageType = M25MessageType.M253Response;
                                continue;
                            }
                            var m253Wasnt1AlreadySavedInTheDb = m25MessagesRepository.RegisterM25Message(patientId, M25MessageType.M253Response, message, false, false);
                            if (m253Wasnt1AlreadySavedInTheDb || doSamstemming)
                            {
                                m253Tuple = new Tuple<M253.LegemidlerIBruk, DateTime>(message.FindSingleDocument<M253.LegemidlerIBruk>(), message.MsgInfo.GenDate);
                                // Guid.Parse throws FormatException when a line Id is not a GUID
                                // string, which aborts the whole call.
                                M253LibIds.AddRange(m253Tuple.Item1.EnkeltoppforingLIB.Select(value => Guid.Parse(value.Id)));
                                m253Tuple.Item1.Sender = message.MsgInfo.Sender;
                            }
                        }

                        // Runs for every parsed, non-rejected message that has a patient,
                        // including messages whose document was not admitted. The patient's
                        // Address is added as is, even when it is null.
                        if (message.MsgInfo.Patient != null)
                        {
                            allAdressess.Add(message.MsgInfo.Patient.Address);
                        }
                    }
                }

                // doSamstemming replaces newest-date selection with the fixed priority M25.1, then
                // M25.2, then M25.3 used by MergeForPerformingSamstemming.
                var m25 = doSamstemming ? MergeForPerformingSamstemming(m251Tuple, m252Tuple, m253Tuple) : Merge(m251Tuple, m252Tuple, m253Tuple);

                // The IncludesM25x flags and dates reflect admitted documents only, whereas the
                // doctor and pharmacy names may come from messages that were rejected or not
                // admitted.
                return new M25MergeSources
                {
                    Addresses = allAdressess,

                    MergedM25 = m25,
                    IncludesM251 = m251Tuple != null,
                    IncludesM252 = m252Tuple != null,
                    IncludesM253 = m253Tuple != null,
                   
                    M251Date = m251Tuple != null ? (DateTime?)m251Tuple.Item2 : null,
                    M252Date = m252Tuple != null ? (DateTime?)m252Tuple.Item2 : null,
                    M253Date = m253Tuple != null ? (DateTime?)m253Tuple.Item2 : null,

                    M251Doctor = m251LegeName,
                    M252Pharmacy = m252PharmacyName,
                    M253Pharmacy = m253PharmacyName,

                    ContainedDuplicatedLibIds = duplicatedLibIds,
                    DuplicatedIdsSource = m25MessageType,

                    M253LibIds = M253LibIds
                };
            }

            return new M25MergeSources();
        }

        /// <summary>
        /// Detects repeated line Ids by building a dictionary keyed on Id: ToDictionary throws
        /// ArgumentException at the second occurrence of a key, which is caught and reported as
        /// true. The dictionaries are discarded. Example: Ids A, B, A throw on the third line and
        /// yield true. Ids are compared as strings with default ordinal equality, so "a" and "A"
        /// count as different.
        /// </summary>
        private bool HasDuplicatedLibIds(MsgHead msgHead, M25MessageType type)
        {

            try
            {
                switch (type)
                {
                    case M25MessageType.M251Response:
                        var r251 = msgHead.FindSingleDocument<M251.LegemidlerIBruk>().EnkeltoppforingLIB.ToDictionary(line => line.Id, line => line);
                        break;
                    case M25MessageType.M252Response:
                        var r252 = msgHead.FindSingleDocument<M252.LegemidlerIBruk>().EnkeltoppforingLIB.ToDictionary(line => line.Id, line => line);
                        break;
                    case M25MessageType.M253Response:
                        var r253 = msgHead.FindSingleDocument<M253.LegemidlerIBruk>().EnkeltoppforingLIB.ToDictionary(line => line.Id, line => line);
                        break;
                }
            }
            catch (ArgumentException)
            {
                return true;
            }

            return false;
        }
        
		/// <summary>
		/// Picks the source with the newest GenDate and merges the others into it. When the newest
		/// dates are equal, M25.1 wins over M25.2 and M25.3, and M25.2 wins over M25.3. With only
		/// one source present, that source always wins.
		/// </summary>
		private LegemidlerIBruk Merge(Tuple<M251.LegemidlerIBruk, DateTime> m251, Tuple<M252.LegemidlerIBruk, DateTime> m252, Tuple<M253.LegemidlerIBruk, DateTime> m253)
		{
			var m25 = new LegemidlerIBruk();

			// Sorting out if M251 is the newest
			if (m251 != null && (m252 == null || m251.Item2 >= m252.Item2) && (m253 == null || m251.Item2 >= m253.Item2))
			{
				// M25.1 wins ties (>=) against both other kinds. It is merged with
				// m251IsNewerThanM252 set to true, so no M25.2 lines or Sporsmal are used, only
				// M25.3 SisteUtlevering.
				MergeM251(m25, m251.Item1, m252 != null ? m252.Item1 : null, m253 != null ? m253.Item1 : null, true);
			}
			// Sorting out if M252 is the newest
			else if (m252 != null && (m251 == null || m252.Item2 > m251.Item2) && (m253 == null || m252.Item2 >= m253.Item2))
			{
				// Strict > against M25.1 but >= against M25.3, so M25.2 loses a tie to M25.1 and
				// wins a tie against M25.3; an older M25.1 is dropped entirely.
				MergeM252(m25, m252.Item1, m253 != null ? m253.Item1 : null);
			}
			// Sorting out if M253 is the newest
			else if (m253 != null && (m252 == null || m253.Item2 > m252.Item2) && (m251 == null || m253.Item2 > m251.Item2))
			{
				// Example: with M25.1 at T1, M25.2 at T2 and M25.3 at T3, where T1 < T2 < T3, this
				// branch runs. The M25.3 lines form the list and M25.2 supplies Sporsmal, while
				// M25.1 is ignored.
				MergeM253(m25, m253.Item1, m252 != null ? m252.Item1 : null);
			}

			// With all three inputs null, no branch runs and an empty list is returned.
			return m25;
		}

        /// <summary>
        /// Chooses the base by fixed priority rather than date: M25.1 if present, else M25.2, else
        /// M25.3. Dates only decide, when M25.1 is the base, whether M25.2 lines, Sporsmal and
        /// allergies are folded in.
        /// </summary>
        private LegemidlerIBruk MergeForPerformingSamstemming(Tuple<M251.LegemidlerIBruk, DateTime> m251, Tuple<M252.LegemidlerIBruk, DateTime> m252, Tuple<M253.LegemidlerIBruk, DateTime> m253)
        {
            var m25 = new LegemidlerIBruk();

            // The flag is true when there is no M25.2 or M25.1 is strictly newer. With equal dates
            // M25.2 counts as newer here, unlike the date selector, where M25.1 wins ties.
            if(m251 != null) MergeM251(m25, m251.Item1, m252 != null ? m252.Item1 : null, m253 != null ? m253.Item1 : null, m252 == null || m251.Item2 > m252.Item2);
            else if(m252 != null) MergeM252(m25, m252.Item1, m253 != null ? m253.Item1 : null);
            else if(m253 != null) MergeM253(m25, m253.Item1);
            
            return m25;
        }

	    /// <summary>
	    /// Builds the list from M25.1 lines, each with Sporsmal, Seponering and SisteUtlevering.
	    /// When the flag is false and M25.2 exists, it also appends M25.2 lines not yet represented
	    /// and merges allergies with M25.2 first. Pakkeinfo is never set on this path.
	    /// </summary>
	    private void MergeM251(LegemidlerIBruk m25, M251.LegemidlerIBruk m251, M252.LegemidlerIBruk m252, M253.LegemidlerIBruk m253, bool m251IsNewerThanM252)
	    {
            var mergedWithM252 = false;

            // Append lines from M251 into M25
            if (m251.EnkeltoppforingLIB.Any())
	        {
	            // Adds one converted line per M25.1 line, in source order.
	            m251.EnkeltoppforingLIB.ToList().ForEach(x => {

	                // Sporsmal come from the matching M25.2 line when M25.2 is newer, else from
	                // the M25.1 document; SisteUtlevering is gathered from every M25.3 line
	                // matching by Id or ReseptId.
	                var evib = new FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB
	                {
                        Id = x.Id,
                        ReseptId = x.ReseptId,
                        Type = x.Type,
                        DatoOppstart = x.DatoOppstart,
                        ReseptDokLegemiddelB64 = x.ReseptDokLegemiddelB64,
                        SistEndret = x.SistEndret,
                        MedEndring = x.MedEndring,
                        Rolle = ConvertRolle(x.Rolle),
                        Sporsmal = ConvertSporsmal(x.Id, x.ReseptId, m251, m251IsNewerThanM252 ? null : m252),
                        Seponering = ConvertSeponering(x.Seponering),
                        SisteUtlevering = ConvertDeliveries(m253, x.Id, x.ReseptId)
	                };
                        
	                m25.EnkeltoppforingLIB.Add(evib);
	            });
	        }
            
            // If the M252 message is newer than the M251 message, do the following
	        if (!m251IsNewerThanM252 && m252 != null)
	        {
	            // Pick all lines from M25.2 that doesn't already exist in the M251
	            var uniqueM252EnkeltoppforingLib = m252.EnkeltoppforingLIB.Where(m252Line => m25.EnkeltoppforingLIB.All(x => x.Id != m252Line.Id && ((!String.IsNullOrEmpty(x.ReseptId) && !String.IsNullOrEmpty(m252Line.ReseptId) && x.ReseptId.ToUpper() != m252Line.ReseptId.ToUpper()) || (String.IsNullOrEmpty(m252Line.ReseptId)))));

                // Append the lines
	            var uniqueList = uniqueM252EnkeltoppforingLib.ToList();
                // An M25.2 line is appended only when every existing line has a different Id and
                // one of two conditions holds: the M25.2 line has no ReseptId, or both ReseptIds
                // are non-empty and differ ignoring case. Example: against an existing line with
                // Id 1 and ReseptId abc, a line with Id 2 and ReseptId ABC is skipped, while Id 2
                // with no ReseptId is appended. ToList runs the filter before any append, so the
                // appended lines are compared only with the M25.1 lines.
                uniqueList.ForEach(x =>
	            {
	                m25.EnkeltoppforingLIB.Add(new FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB
	                {
	                    Id = x.Id,
	                    ReseptId = x.ReseptId,
	                    Type = x.Type,
	                    DatoOppstart = x.DatoOppstart,
	                    ReseptDokLegemiddelB64 = x.ReseptDokLegemiddelB64,
	                    SistEndret = x.SistEndret,
	                    MedEndring = x.MedEndring,
	                    Rolle = ConvertRolle(x.Rolle),
	                    Sporsmal = ConvertSporsmal(x.Sporsmal),
	                    SisteUtlevering = ConvertDeliveries(m253, x.Id, x.ReseptId)
	                });
	            });

                // Set only on this path, so allergies are merged only when M25.2 was newer.
                mergedWithM252 = true;
	        }

            // M25.2 allergies lead; an M25.1 entry is appended only when no M25.2 entry counts as
            // the same allergy.
            m25.Allergi = mergedWithM252 ? MergeAllergies(m252.Allergi, m251.Allergi) : m251.Allergi;

            m25.Rolle = ConvertRolle(m251.Rolle);

            m25.Sender = m251.Sender;
	    }
        
        /// <summary>
        /// Builds the list from M25.2 lines, each with its own filtered Sporsmal and with
        /// SisteUtlevering from matching M25.3 lines. Allergi, Pakkeinfo, Rolle and Sender come
        /// from M25.2 alone.
        /// </summary>
        private void MergeM252(LegemidlerIBruk m25, M252.LegemidlerIBruk m252, M253.LegemidlerIBruk m253)
	    {
	        // Append lines from M252 into M25
	        if (m252.EnkeltoppforingLIB.Any())
	        {
	            m252.EnkeltoppforingLIB.ToList().ForEach(x =>
	            {
	                var evib = new FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB
	                {
	                    Id = x.Id,
	                    ReseptId = x.ReseptId,
	                    Type = x.Type,
	                    DatoOppstart = x.DatoOppstart,
	                    ReseptDokLegemiddelB64 = x.ReseptDokLegemiddelB64,
	                    SistEndret = x.SistEndret,
                        Rolle = ConvertRolle(x.Rolle),
	                    Sporsmal = ConvertSporsmal(x.Sporsmal),
	                    SisteUtlevering = ConvertDeliveries(m253, x.Id, x.ReseptId)
	                };
	                m25.EnkeltoppforingLIB.Add(evib);
	            });
	        }

            m25.Allergi = m252.Allergi;

            m25.Pakkeinfo = ConvertPakkeInfo(m252.Pakkeinfo);

            m25.Rolle = ConvertRolle(m252.Rolle);

            m25.Sender = m252.Sender;
	    }

        /// <summary>
        /// Builds the list from M25.3 lines, which carry their own SisteUtlevering. When an M25.2
        /// document is given, each line takes Sporsmal from its matching M25.2 line; otherwise
        /// Sporsmal stays null.
        /// </summary>
        private void MergeM253(LegemidlerIBruk m25, M253.LegemidlerIBruk m253, M252.LegemidlerIBruk m252 = null)
        {
            // Append lines from M253
            if (m253.EnkeltoppforingLIB.Any())
            {
                m253.EnkeltoppforingLIB.ToList().ForEach(x =>
                {
                    // A null SisteUtlevering list on the source line becomes an empty list here,
                    // whereas ConvertDeliveries returns null when there is no M25.3.
                    var evib = new FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB
                    {
                        Id = x.Id,
                        ReseptId = x.ReseptId,
                        Type = x.Type,
                        DatoOppstart = x.DatoOppstart,
                        InngarMultidose = x.InngarMultidose,
                        ReseptDokLegemiddelB64 = x.ReseptDokLegemiddelB64,
                        SistEndret = x.SistEndret,
	                    MedEndring = x.MedEndring,
                        Rolle = ConvertRolle(x.Rolle),
                        Sporsmal = ConvertSporsmal(x.Id, x.ReseptId, null, m252),
						
						SisteUtlevering = x.SisteUtlevering != null ? x.SisteUtlevering.Select(ConvertDelivery).ToList() : new List<SisteUtlevering>()
                    };
                    m25.EnkeltoppforingLIB.Add(evib);
                });
            }

            // Allergi, Pakkeinfo, Rolle and Sender come only from M25.3, even when M25.2 supplied
            // Sporsmal.
            m25.Allergi = m253.Allergi;

            m25.Pakkeinfo = ConvertPakkeInfo(m253.Pakkeinfo);

            m25.Rolle = ConvertRolle(m253.Rolle);

            m25.Sender = m253.Sender;
        }

        /// <summary>
        /// Keeps all of primary and adds the secondary entries that SameAllergy matches against no
        /// primary entry. A null or empty side returns the other list as is, which is null when
        /// both are null. Except also drops repeats within secondary, by the default equality of
        /// Allergi.
        /// </summary>
        private IList<Allergi> MergeAllergies(IList<Allergi> primary, IList<Allergi> secondary)
        {
            if (primary == null || !primary.Any())
            {
                return secondary;
            }

            if (secondary == null || !secondary.Any())
            {
                return primary;
            }

            // Copying into a new list means AddRange leaves the caller's primary list unchanged.
            var allergies = primary.ToList();

            var matchingEntries = secondary.Where(s => primary.Any(p => SameAllergy(p, s)));

            allergies.AddRange(secondary.Except(matchingEntries));

            return allergies;
        }

        /// <summary>
        /// Two entries match when ATC code, Reaksjon, MerkevareId and Varenavn each agree, and a
        /// field where either side is null counts as agreeing. Example: primary with ATC X and
        /// Varenavn N matches secondary with no ATC and Varenavn N, but not secondary with Varenavn
        /// M.
        /// </summary>
        private static bool SameAllergy(Allergi primary, Allergi secondary)
        {
            // The IComparable casts select the second BothAreNullOrEqual overload for MerkevareId
            // and Varenavn.
            return BothAreNullOrEqual(primary.Legemiddelreaksjon?.Atc, secondary.Legemiddelreaksjon?.Atc) &&
                   BothAreNullOrEqual(primary.Reaksjon, secondary.Reaksjon) &&
                   BothAreNullOrEqual((IComparable)primary.Legemiddelreaksjon?.MerkevareId, (IComparable)secondary.Legemiddelreaksjon?.MerkevareId) &&
                   BothAreNullOrEqual((IComparable)primary.Legemiddelreaksjon?.Varenavn, (IComparable)secondary.Legemiddelreaksjon?.Varenavn);

        }

        /// <summary>
        /// Returns true as soon as either value is null; only when both are present does it defer
        /// to Equals.
        /// </summary>
        private static bool BothAreNullOrEqual(FM.Common.DataModel.Stds.CV p, FM.Common.DataModel.Stds.CV s)
        {
            return (p != null && s != null ? p.Equals(s) : true);
        }

        private static bool BothAreNullOrEqual(IComparable p, IComparable s)
        {
            return (p != null && s != null ? p.Equals(s) : true);
        }

        /// <summary>
        /// Gathers the SisteUtlevering entries of every M25.3 line that matches the given line by
        /// Id or by case-insensitive ReseptId, and flattens them into one list. Returns null when
        /// there is no M25.3 or it has no lines, but an empty list when lines exist and none match.
        /// </summary>
        private IList<SisteUtlevering> ConvertDeliveries(M253.LegemidlerIBruk m253, string vibId, string reseptId)
        {
            if (m253 == null || m253.EnkeltoppforingLIB == null || !m253.EnkeltoppforingLIB.Any()) return null;

            // Example: a line with ReseptId abc collects entries from every M25.3 line whose Id
            // equals its Id or whose ReseptId is ABC, all into one list.
            var sisteUtlevering = m253.EnkeltoppforingLIB.Where(evib => evib.Id == vibId || (evib.ReseptId != null && reseptId != null && evib.ReseptId.ToUpper() == reseptId.ToUpper())).Select(evib => evib.SisteUtlevering).SelectMany(x => x);

            return sisteUtlevering.Select(ConvertDelivery).ToList();
        }

        private SisteUtlevering ConvertDelivery(M253.SisteUtlevering delivery)
        {
            return new SisteUtlevering
            {
                Bilderef = delivery.Bilderef,
                DatoForsteDose = delivery.DatoForsteDose,
                DatoSisteDose = delivery.DatoSisteDose,
                Ompakkingsgrunn = delivery.Ompakkingsgrunn,
                RefM10 = delivery.RefM10,
                UtleveringB64 = delivery.UtleveringB64
            };
        }

        private Seponering ConvertSeponering(M251.Seponering seponering)
        {
            if(seponering == null) return null;

            var ret = new Seponering
            {
                Arsak = seponering.Arsak,
                Merknad = seponering.Merknad,
                Tidspunkt = seponering.Tidspunkt
            };

            return ret;
        }

        #region Spørsmål

        /// <summary>
        /// The first M25.2 line matching by Id or case-insensitive ReseptId supplies the Sporsmal,
        /// and the M25.1 document is searched only when no M25.2 line matches. A null ReseptId on
        /// either side limits matching to Id. Returns null when neither document is given or
        /// nothing matches.
        /// </summary>
        private IList<Sporsmal> ConvertSporsmal(string id, string reseptId, M251.LegemidlerIBruk m251, M252.LegemidlerIBruk m252)
        {
            IList<Sporsmal> spt = null;

            if (m252 != null && m252.EnkeltoppforingLIB.Any(x => x.Id == id || (reseptId != null && x.ReseptId != null && x.ReseptId.ToUpper() == reseptId.ToUpper())))
            {
                var line = m252.EnkeltoppforingLIB.First(x => x.Id == id || (reseptId != null && x.ReseptId != null && x.ReseptId.ToUpper() == reseptId.ToUpper()));
                // The cast selects the IEnumerable<M252.Sporsmal> overload, which applies the Svar
                // filter.
                spt = ConvertSporsmal((IEnumerable<M252.Sporsmal>)line.Sporsmal);
            }
            else if (m251 != null && m251.EnkeltoppforingLIB.Any(x => x.Id == id || (reseptId != null && x.ReseptId != null && x.ReseptId.ToUpper() == reseptId.ToUpper())))
            {
                var line = m251.EnkeltoppforingLIB.First(x => x.Id == id || (reseptId != null && x.ReseptId != null && x.ReseptId.ToUpper() == reseptId.ToUpper()));
                spt = ConvertSporsmal(line.Sporsmal);
            }

            return spt;
        }

        private IList<Sporsmal> ConvertSporsmal(IEnumerable<M252.Sporsmal> sporsmal)
        {
            if (sporsmal != null)
            {
                // Keeps entries without a Svar, plus answered entries whose Kode value equals
                // MessageFromDoctor. Example: of one unanswered entry, one answered with another
                // code and one answered MessageFromDoctor, two are kept.
                var spt = sporsmal.Where(s => s.Svar == null || s.Kode?.V == PrescriptionQuestionTypes.MessageFromDoctor.V);

                // When no entry survives, the result is null rather than an empty list.
                if (spt.Any())
                {
                    var result = new List<Sporsmal>();

                    spt.ToList().ForEach(x => result.Add((Sporsmal)x));

                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// M25.1 entries are all kept, with no Svar filter; null or empty input gives null.
        /// </summary>
        private IList<Sporsmal> ConvertSporsmal(IList<M251.Sporsmal> sporsmal)
        {
            if (sporsmal != null && sporsmal.Any())
            {
                var result = new List<Sporsmal>();

                sporsmal.ToList().ForEach(x => result.Add((Sporsmal)x));

                return result;
            }

            return null;
        }

        #endregion

        #region Rolle

        /// <summary>
        /// Never returns null: missing or empty input gives an empty list, and the M25.2 and M25.3
        /// overloads below follow the same rule.
        /// </summary>
        private IList<Rolle> ConvertRolle(IList<M251.Rolle> m251Rolle)
        {
            var roles = new List<Rolle>();

            if (m251Rolle != null && m251Rolle.Any())
            {
                m251Rolle.ToList().ForEach(x => roles.Add((Rolle)x));
            }

            return roles;
        }

        private IList<Rolle> ConvertRolle(IList<M252.Rolle> m252Rolle)
        {
            var roles = new List<Rolle>();

            if (m252Rolle != null && m252Rolle.Any())
            {
                m252Rolle.ToList().ForEach(x => roles.Add((Rolle)x));
            }

            return roles;
        }

        private IList<Rolle> ConvertRolle(IList<M253.Rolle> m253Rolle)
        {
            var roles = new List<Rolle>();

            if (m253Rolle != null && m253Rolle.Any())
            {
                m253Rolle.ToList().ForEach(x => roles.Add((Rolle)x));
            }

            return roles;
        }

        #endregion

        #region Pakkeinfo

        /// <summary>
        /// A null Pakkeinfo stays null; otherwise Bestillingsfrist and both dosing dates are copied
        /// into the merged type.
        /// </summary>
        private Pakkeinfo ConvertPakkeInfo(M252.Pakkeinfo pakkeinfo)
        {
            return pakkeinfo == null ? null : new Pakkeinfo { Bestillingsfrist = pakkeinfo.Bestillingsfrist, ForsteDoseringsdato = pakkeinfo.ForsteDoseringsdato, SisteDoseringsdato = pakkeinfo.SisteDoseringsdato };
        }

        private Pakkeinfo ConvertPakkeInfo(M253.Pakkeinfo pakkeinfo)
        {
            return pakkeinfo == null ? null : new Pakkeinfo { Bestillingsfrist = pakkeinfo.Bestillingsfrist, ForsteDoseringsdato = pakkeinfo.ForsteDoseringsdato, SisteDoseringsdato = pakkeinfo.SisteDoseringsdato };
        }

        #endregion
	}
}
