/*
 * Builds a fresh copy of a prescription element. It reads each value from the current Resept and
 * assigns it to a new, empty Resept in a fixed sequence, so the new element gets its children in
 * the order set here rather than the order they had in the source. Along the way the copy drops
 * some optional values: a false Vergeinnsynsreservasjon or RekvLegensNavn, and a RefHjemmel equal
 * to ReimbursementBasis2 when no RefKode is present. It also uppercases Bruksomrade. Only one
 * branch of each either-or group is kept. The file also exposes Utlending typed as the V2013_10_08
 * class and adds an explicit conversion from XElement through this schema version's type manager.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.Stds;
using DataModelForskrivning = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01;

namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01
{
    public partial class Resept : IVersionAgnosticResept
    {
        /// <summary>
        /// Returns a new Resept and only reads from this instance, so the source tree keeps its own
        /// order. Mandatory values are copied unconditionally, while optional ones are copied only
        /// when present, so an absent value never becomes an empty element.
        /// </summary>
        public XTypedElement FixXmlSorting()
        {
            // Starting from an empty element is what lets the order of the assignments below
            // decide the order of the children.
            var newResept = new Resept();
            // Forskrivningsdato and Utloper are copied with no presence check, because their
            // getters return a non-nullable DateTime.
            newResept.Forskrivningsdato = Forskrivningsdato;
            newResept.Utloper = Utloper;

            if (Vernepliktig.HasValue)
            {
                // Taking Value is equivalent to assigning the nullable here, because HasValue has
                // just been checked.
                newResept.Vernepliktig = Vernepliktig.Value;
            }

            if (SoktIndividRefusjon.HasValue)
            {
                newResept.SoktIndividRefusjon = SoktIndividRefusjon;
            }

            if (Frikort.HasValue)
            {
                newResept.Frikort = Frikort;
            }

            if (Vergeinnsynsreservasjon.HasValue)
            {
                // Only a true value is carried over. A stored false is dropped, so the copy has no
                // Vergeinnsynsreservasjon element at all.
                if (Vergeinnsynsreservasjon.Value)
                {
                    newResept.Vergeinnsynsreservasjon = Vergeinnsynsreservasjon;
                }
            }

            if (TilEgenPraksis.HasValue)
            {
                newResept.TilEgenPraksis = TilEgenPraksis;
            }

            if (RekvLegensNavn.HasValue)
            {
                // As with Vergeinnsynsreservasjon, a false RekvLegensNavn is dropped from the copy
                // rather than written as false.
                if (RekvLegensNavn.Value)
                {
                    newResept.RekvLegensNavn = RekvLegensNavn;
                }
            }

            if (RefNr != null)
            {
                newResept.RefNr = RefNr;
            }
            
            if (Spesialitet != null)
            {
                newResept.Spesialitet = Spesialitet;
            }

            // The legemiddel document takes precedence. If both document kinds are set,
            // ReseptDokHandelsvare is not copied.
            if (ReseptDokLegemiddel != null)
            {
                // The document is rebuilt field by field instead of cloned, so its own children
                // also follow the assignment order below.
                var newReseptDokLegemiddel = new ReseptDokLegemiddel();
                newReseptDokLegemiddel.Varegruppekode = ReseptDokLegemiddel.Varegruppekode;

                if (ReseptDokLegemiddel.Antall.HasValue)
                {
                    newReseptDokLegemiddel.Antall = ReseptDokLegemiddel.Antall;
                }

                if (ReseptDokLegemiddel.Merknad != null)
                {
                    newReseptDokLegemiddel.Merknad = ReseptDokLegemiddel.Merknad;
                }

                if (ReseptDokLegemiddel.RefHjemmel != null)
                {
                    // The hjemmel is kept unless it equals ReimbursementBasis2 with no RefKode.
                    // For example, ReimbursementBasis2 with RefKode null is omitted,
                    // ReimbursementBasis2 with a RefKode is kept, and any other hjemmel is kept
                    // either way.
                    if ((ReseptDokLegemiddel.RefHjemmel != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis2) ||
                        (ReseptDokLegemiddel.RefKode != null))
                    {
                        newReseptDokLegemiddel.RefHjemmel = ReseptDokLegemiddel.RefHjemmel;
                    }
                }

                if (ReseptDokLegemiddel.KomLegemdlAdm != null)
                {
                    newReseptDokLegemiddel.KomLegemdlAdm = ReseptDokLegemiddel.KomLegemdlAdm;
                }

                if (ReseptDokLegemiddel.RefKode != null)
                {
                    // RefKode is written after KomLegemdlAdm even though it was already read
                    // above, because its position in the sequence sets where the element lands.
                    newReseptDokLegemiddel.RefKode = ReseptDokLegemiddel.RefKode;
                }

                // Reiterasjon is copied with no presence check.
                newReseptDokLegemiddel.Reiterasjon = ReseptDokLegemiddel.Reiterasjon;

                if (ReseptDokLegemiddel.BytteresRekvirent != null)
                {
                    newReseptDokLegemiddel.BytteresRekvirent = ReseptDokLegemiddel.BytteresRekvirent;
                }

                if (ReseptDokLegemiddel.Mengde != null)
                {
                    newReseptDokLegemiddel.Mengde = ReseptDokLegemiddel.Mengde;
                }

                if (ReseptDokLegemiddel.LegemiddelUtenMt != null)
                {
                    // Complex children are cloned, so the copy gets its own element instead of
                    // referring to the one under the source.
                    newReseptDokLegemiddel.LegemiddelUtenMt = (LegemiddelUtenMt)ReseptDokLegemiddel.LegemiddelUtenMt.Clone();
                }

                // Forskrivning-del kopierer ReseptDokLegemiddel.Forskrivning-del:
                var newReseptDokLegemiddelForskrivning = new DataModelForskrivning.Forskrivning();
                
                // This line reads Forskrivning without a null check, so the legemiddel document is
                // expected to always carry a Forskrivning part.
                if (ReseptDokLegemiddel.Forskrivning.Bruksomrade != null)
                {
                    // skal være uppercase (tg201104.2)
                    newReseptDokLegemiddelForskrivning.Bruksomrade = ReseptDokLegemiddel.Forskrivning.Bruksomrade.ToUpper();
                }

                if (ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel != null)
                {
                    newReseptDokLegemiddelForskrivning.DosVeiledEnkel = ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
                }

                if (ReseptDokLegemiddel.Forskrivning.IngenKombinasjon.HasValue)
                {
                    newReseptDokLegemiddelForskrivning.IngenKombinasjon = ReseptDokLegemiddel.Forskrivning.IngenKombinasjon;
                }

                if (ReseptDokLegemiddel.Forskrivning.Bruk != null)
                {
                    newReseptDokLegemiddelForskrivning.Bruk = (CS)ReseptDokLegemiddel.Forskrivning.Bruk.Clone();
                }

                if (ReseptDokLegemiddel.Forskrivning.Administrering != null)
                {
                    newReseptDokLegemiddelForskrivning.Administrering = (DataModelForskrivning.Administrering)ReseptDokLegemiddel.Forskrivning.Administrering.Clone();
                }

                if (ReseptDokLegemiddel.Forskrivning.Dosering != null)
                {
                    // A new list is created and each Dosering is rebuilt, so every nested element
                    // inside it is also reordered.
                    newReseptDokLegemiddelForskrivning.Dosering = new System.Collections.Generic.List<DataModelForskrivning.Dosering>();

                    foreach (DataModelForskrivning.Dosering origDosering in ReseptDokLegemiddel.Forskrivning.Dosering)
                    {
                        var newReseptDokLegemiddelForskrivningDosering = new DataModelForskrivning.Dosering();

                        if (origDosering.Starttidspunkt != null)
                        {
                            newReseptDokLegemiddelForskrivningDosering.Starttidspunkt = origDosering.Starttidspunkt;
                        }

                        if (origDosering.Sluttidspunkt != null)
                        {
                            newReseptDokLegemiddelForskrivningDosering.Sluttidspunkt = origDosering.Sluttidspunkt;
                        }

                        if (origDosering.Doseringsregel != null)
                        {
                            newReseptDokLegemiddelForskrivningDosering.Doseringsregel = origDosering.Doseringsregel;
                        }

                        // An empty DoseFastTidspunkt list is treated like a missing one, and no
                        // list is assigned.
                        if ((origDosering.DoseFastTidspunkt != null) && (origDosering.DoseFastTidspunkt.Any()))
                        {
                            newReseptDokLegemiddelForskrivningDosering.DoseFastTidspunkt = new System.Collections.Generic.List<DataModelForskrivning.DoseFastTidspunkt>();

                            foreach (DataModelForskrivning.DoseFastTidspunkt origDoseFastTidspunkt in origDosering.DoseFastTidspunkt)
                            {
                                var newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt = new DataModelForskrivning.DoseFastTidspunkt();
                                // Mengde and GisEksakt are copied unconditionally, while the other
                                // fields of the time entry are copied only when set.
                                newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt.Mengde = origDoseFastTidspunkt.Mengde;

                                if (origDoseFastTidspunkt.Intervall != null)
                                {
                                    newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt.Intervall = origDoseFastTidspunkt.Intervall;
                                }

                                if (origDoseFastTidspunkt.Klokkeslett.HasValue)
                                {
                                    newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt.Klokkeslett = origDoseFastTidspunkt.Klokkeslett;
                                }

                                if (origDoseFastTidspunkt.Tidsomrade != null)
                                {
                                    newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt.Tidsomrade = origDoseFastTidspunkt.Tidsomrade;
                                }

                                newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt.GisEksakt = origDoseFastTidspunkt.GisEksakt;

                                if (origDoseFastTidspunkt.FastDose != null)
                                {
                                    // A FastDose is always created when the source has one, even
                                    // if none of its fields are set. For example, a source
                                    // FastDose with an empty FasteUkedager and no DagerPa or
                                    // DagerAv yields an empty FastDose in the copy.
                                    newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt.FastDose = new DataModelForskrivning.FastDose();

                                    // An empty weekday collection is skipped, just like a null
                                    // one.
                                    if ((origDoseFastTidspunkt.FastDose.FasteUkedager != null) && (origDoseFastTidspunkt.FastDose.FasteUkedager.Any()))
                                    {
                                        newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt.FastDose.FasteUkedager = origDoseFastTidspunkt.FastDose.FasteUkedager;
                                    }

                                    if (origDoseFastTidspunkt.FastDose.DagerPa.HasValue)
                                    {
                                        newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt.FastDose.DagerPa = origDoseFastTidspunkt.FastDose.DagerPa;
                                    }

                                    if (origDoseFastTidspunkt.FastDose.DagerAv.HasValue)
                                    {
                                        newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt.FastDose.DagerAv = origDoseFastTidspunkt.FastDose.DagerAv;
                                    }
                                }

                                // Entries are appended in the same order as in the source.
                                newReseptDokLegemiddelForskrivningDosering.DoseFastTidspunkt.Add(newReseptDokLegemiddelForskrivningDoseringDoseFastTidspunkt);
                            }
                        }

                        if ((origDosering.DoseEtterBehov != null) && (origDosering.DoseEtterBehov.Any()))
                        {
                            // DoseEtterBehov is assigned as a whole rather than rebuilt entry by
                            // entry, and an empty collection is skipped.
                            newReseptDokLegemiddelForskrivningDosering.DoseEtterBehov = origDosering.DoseEtterBehov;
                        }

                        newReseptDokLegemiddelForskrivning.Dosering.Add(newReseptDokLegemiddelForskrivningDosering);
                    }
                }

                // Only the first non-null of LegemiddelMerkevare, Legemiddelpakning,
                // LegemiddelVirkestoff, Legemiddelblanding and Legemiddeldose is copied, checked
                // in that order. If several are set, the later ones are dropped, and if none are
                // set, no drug element is written.
                if (ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare != null)
                {
                    newReseptDokLegemiddelForskrivning.LegemiddelMerkevare = (DataModelForskrivning.LegemiddelMerkevare)ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Clone();
                }
                else if (ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null)
                {
                    newReseptDokLegemiddelForskrivning.Legemiddelpakning = (DataModelForskrivning.Legemiddelpakning)ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Clone();
                }
                else if (ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff != null)
                {
                    newReseptDokLegemiddelForskrivning.LegemiddelVirkestoff = (DataModelForskrivning.LegemiddelVirkestoff)ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Clone();
                }
                else if (ReseptDokLegemiddel.Forskrivning.Legemiddelblanding != null)
                {
                    newReseptDokLegemiddelForskrivning.Legemiddelblanding = (DataModelForskrivning.Legemiddelblanding)ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.Clone();
                }
                else if (ReseptDokLegemiddel.Forskrivning.Legemiddeldose != null)
                {
                    newReseptDokLegemiddelForskrivning.Legemiddeldose = (DataModelForskrivning.Legemiddeldose)ReseptDokLegemiddel.Forskrivning.Legemiddeldose.Clone();
                }

                // The Forskrivning is attached only after it is fully built, followed by the whole
                // legemiddel document.
                newReseptDokLegemiddel.Forskrivning = newReseptDokLegemiddelForskrivning;
                
                newResept.ReseptDokLegemiddel = newReseptDokLegemiddel;
            }
            else if (ReseptDokHandelsvare != null)
            {
                // Here RefHjemmel is copied whenever present, without the ReimbursementBasis2 rule
                // applied to the legemiddel document.
                var newReseptDokHandelsvare = new ReseptDokHandelsvare();
                newReseptDokHandelsvare.Varegruppekode = ReseptDokHandelsvare.Varegruppekode;

                if (ReseptDokHandelsvare.Antall.HasValue)
                {
                    newReseptDokHandelsvare.Antall = ReseptDokHandelsvare.Antall;
                }

                if (ReseptDokHandelsvare.Merknad != null)
                {
                    newReseptDokHandelsvare.Merknad = ReseptDokHandelsvare.Merknad;
                }

                if (ReseptDokHandelsvare.RefHjemmel != null)
                {
                    newReseptDokHandelsvare.RefHjemmel = ReseptDokHandelsvare.RefHjemmel;
                }
            
                // Bruksveiledning is copied with no presence check.
                newReseptDokHandelsvare.Bruksveiledning = ReseptDokHandelsvare.Bruksveiledning;

                if (ReseptDokHandelsvare.ProdGruppe != null)
                {
                    newReseptDokHandelsvare.ProdGruppe = ReseptDokHandelsvare.ProdGruppe;
                }
            
                // Only the first non-null of Brystprotese, Naringsmiddel and MedForbMatr is
                // copied, checked in that order.
                if (ReseptDokHandelsvare.Brystprotese != null)
                {
                    newReseptDokHandelsvare.Brystprotese = (DataModelForskrivning.Brystprotese)ReseptDokHandelsvare.Brystprotese.Clone();
                }
                else if (ReseptDokHandelsvare.Naringsmiddel != null)
                {
                    newReseptDokHandelsvare.Naringsmiddel = (DataModelForskrivning.Naringsmiddel)ReseptDokHandelsvare.Naringsmiddel.Clone();
                }
                else if (ReseptDokHandelsvare.MedForbMatr != null)
                {
                    newReseptDokHandelsvare.MedForbMatr = (DataModelForskrivning.MedForbMatr)ReseptDokHandelsvare.MedForbMatr.Clone();
                }

                newResept.ReseptDokHandelsvare = newReseptDokHandelsvare;
            }

            // Instituert, EkspAnm and Utlending are cloned after the document part, which places
            // them after it in the copy.
            if (Instituert != null)
            {
                newResept.Instituert = (Instituert)Instituert.Clone();
            }

            if (EkspAnm != null)
            {
                newResept.EkspAnm = (EkspAnm)EkspAnm.Clone();
            }

            if (Utlending != null)
            {
                newResept.Utlending = (Utlending)Utlending.Clone();
            }

            // OppdatertFest is assigned last and unconditionally, so it ends up as the final
            // child.
            newResept.OppdatertFest = OppdatertFest;

            return newResept;
        }

        /// <summary>
        /// Reads and writes the same Utlending element as the Utlending property, only cast to and
        /// from the V2013_10_08 type. This lets version-independent callers use a single type.
        /// </summary>
        public FM.Common.DataModel.M1.V2013_10_08.Utlending UtlendingV25
        {
            get { return (FM.Common.DataModel.M1.V2013_10_08.Utlending) Utlending; }
            set { Utlending = (Utlending) value; }
        }

        #region Explicit conversion operators
        /// <summary>Converts the content of <see cref="System.Xml.Linq.XContainer" /> instance to an instance of <see cref="Resept" />.</summary>
        /// <param name="xe">An instance of <see cref="System.Xml.Linq.XContainer" /> that contains the XML data that is to be converted to an instance of <see cref="Resept" />.</param>
        /// <returns>An instance of <see cref="Resept" />.</returns>
        public static explicit operator Resept(global::System.Xml.Linq.XElement xe)
        {
            // Maps the XElement to a Resept using this schema version's type manager, so its child
            // elements resolve to the V2010_05_01 classes.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Resept>(xe, LinqToXsdTypeManager.Instance);
        }
        #endregion
    }
}
