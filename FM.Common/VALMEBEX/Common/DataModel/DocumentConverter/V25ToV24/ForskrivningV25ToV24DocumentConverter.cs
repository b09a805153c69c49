/*
 * Downgrades e-prescription documents from the 2013-10-08 schema to the 2010-04-01 schema.
 * ConvertDocument is the single public entry point. It checks the root namespace, picks a
 * converter by the root's local name, casts the element into the newer typed wrapper, and returns
 * the older typed object's underlying XML. The private converters are static, keep no fields, and
 * copy values into freshly built older-schema objects. ConvertForskrivning is the only converter
 * that calls other converters, fanning out to administration, dosing and the four drug kinds. Both
 * schema namespaces are imported, so the aliases below bind the short type names used in the
 * initializers to the older schema.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using VALMEBEX.Common.DataModel.DocumentConverter.V25ToV24;
using FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using VALMEBEX.Common.Framework;
using Preparatomtaleavsnitt = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Preparatomtaleavsnitt;
using PakningByttegruppe = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningByttegruppe;
using AdministreringLegemiddel = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.AdministreringLegemiddel;
using SortertVirkestoffMedStyrke = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.SortertVirkestoffMedStyrke;
using ProduktInfo = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfo;
using Lenke = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Lenke;
using Markedsforingsinfo = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Markedsforingsinfo;
using ProduktInfoVare = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare;
using Leverandor = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor;
using StyrkeFormStoff = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.StyrkeFormStoff;
using BestanddelMatr = FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr;
using Stds = FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.DataModel.DocumentConverter;

namespace VALMEBEX.Common.DataModel.DocumentConverter.V25ToV24
{
    /// <summary>
    /// The attribute registers this converter for the newer schema namespace, and ConvertDocument
    /// checks for the same string. If one of them changes, the other must change too, or documents
    /// will be routed here and then rejected.
    /// </summary>
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class ForskrivningV25ToV24DocumentConverter : DocumentConverterBase, IForskrivningV25ToV24DocumentConverter
    {
        /// <summary>
        /// The service locator goes straight to DocumentConverterBase. The conversion methods in
        /// this class are static and do not read it, so constructing the converter adds no
        /// per-instance conversion state.
        /// </summary>
        public ForskrivningV25ToV24DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <summary>
        /// Converts one newer-schema document root into its older-schema equivalent and returns it
        /// as an untyped element. Only five root types are accepted: Forskrivning, Brystprotese,
        /// Naringsmiddel, MedForbMatr and Dosering. Any other root in the right namespace throws
        /// NotImplementedException, and a root in another namespace throws ArgumentException.
        /// </summary>
        public override XElement ConvertDocument(XElement document)
        {
            // The namespace check runs before the local-name dispatch. A document from another
            // schema version that happens to share a local name is therefore refused and never
            // cast to the wrong typed wrapper.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))
            {
                // The exception message uses the full XName, which prints as the namespace in
                // braces followed by the local name. A document from a different schema version is
                // therefore identifiable from the message alone, and the second argument names the
                // refused parameter.
                throw new ArgumentException("Cannot convert element of type " + document.Name, "document");
            }

            // Every branch below either assigns result or throws, so result is definitely assigned
            // before the return and needs no initial value.
            XElement result;

            // The dispatch compares the element's local name with the generated class name. This
            // works only while each typed class is named exactly after its schema element, so
            // renaming a generated type would silently send documents to the
            // NotImplementedException branch.
            if (document.Name.LocalName == typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning).Name)
            {
                // The explicit cast wraps the untyped element in the newer typed model. Untyped
                // then exposes the newly built older-version element as plain XML for the caller.
                result = ConvertForskrivning((FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning)document).Untyped;
            }
            else if (document.Name.LocalName == typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese).Name)
            {
                // A breast-prosthesis root carries no dosing or drug parts. Its conversion copies
                // only the product number and name, product info, supplier, price list and refund.
                result = ConvertBrystprotese((FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese)document).Untyped;
            }
            else if (document.Name.LocalName == typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel).Name)
            {
                // A nutrition-product root uses the same product, supplier, price and refund
                // copying as the breast prosthesis. ConvertNaringsmiddel also carries over the
                // strength, form and substance block when it is present.
                result = ConvertNaringsmiddel((FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel)document).Untyped;
            }
            else if (document.Name.LocalName == typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr).Name)
            {
                // A medical-consumable root uses the same shared product fields.
                // ConvertMedForbMatr also carries over its list of material components, each with
                // a name and a material.
                result = ConvertMedForbMatr((FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr)document).Untyped;
            }
            else if (document.Name.LocalName == typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering).Name)
            {
                // For a standalone dosing root the result is one older Dosering element. Inside a
                // prescription, the same conversion runs once per entry of the dosing list.
                result = ConvertDosering((FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering)document).Untyped;
            }
            else
            {
                // The namespace is accepted but the element type has no mapping to the older
                // schema, so the document is refused rather than passed through unchanged.
                throw new NotImplementedException("Cannot convert element with local name " + document.Name.LocalName);
            }

            // The caller receives an element in the older namespace, taken from the newly built
            // typed object. The input document is only read in this method.
            return result;
        }

        /// <summary>
        /// Builds the older prescription from the newer one field by field. Each sub-part goes
        /// through its own converter, and each of those returns null for a missing input, so any
        /// absent branch stays absent in the output.
        /// </summary>
        private static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning ConvertForskrivning(FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning document)
        {
            // A null prescription yields null, following the null-in-null-out rule used by every
            // converter here. The four scalar fields Bruksomrade, DosVeiledEnkel, IngenKombinasjon
            // and Bruk are assigned as they are. The newer AdministreringForskrivning property
            // feeds the older Administrering property. The dosing list is null when the source
            // list is null or empty, so no empty list is emitted. Otherwise Select keeps source
            // order, and two newer doses become two older doses in the same order.
            if (document == null)
                return null;

            // The property values come from the newer document, and the target class's namespace
            // decides the namespace of the emitted XML.
            return new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning
            {
                Bruksomrade = document.Bruksomrade,
                DosVeiledEnkel = document.DosVeiledEnkel,
                IngenKombinasjon = document.IngenKombinasjon,
                Bruk = document.Bruk,
                Administrering = ConvertAdministrering(document.AdministreringForskrivning),
                Dosering = document.Dosering != null && document.Dosering.Any() ? document.Dosering.Select(dosering => ConvertDosering(dosering)).ToList() : null,
                Legemiddelblanding = ConvertLegemiddelblanding(document.Legemiddelblanding),
                LegemiddelMerkevare = ConvertLegemiddelMerkevare(document.LegemiddelMerkevare),
                Legemiddelpakning = ConvertLegemiddelpakning(document.Legemiddelpakning),
                LegemiddelVirkestoff = ConvertLegemiddelVirkestoff(document.LegemiddelVirkestoff),
            };
        }

        /// <summary>
        /// Maps a branded drug to the older schema. The common product fields, exchange group,
        /// administration and product info are copied one to one. Every repeated list is emitted as
        /// null when the source list is null or empty.
        /// </summary>
        private static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare ConvertLegemiddelMerkevare(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare legemiddelMerkevare)
        {
            // A null branded drug yields null, which leaves LegemiddelMerkevare absent in the
            // older prescription. The newer drug holds a list of refunds, but the older type takes
            // one Refusjon object. Only entry 0 is copied. With three refund entries, the second
            // and third are dropped, and an empty list gives no refund at all.
            if (legemiddelMerkevare == null)
                return null;

            // The common fields from Atc through Opioidsoknad are the same block that the package
            // and substance converters copy. The exchange group, drug administration and product
            // info are nested objects, rebuilt only when the source has them. Each repeated list
            // uses a null-or-Any check, so a list with zero entries becomes null rather than an
            // empty list. In the product-information sections, the older link has both Nhn and
            // Www, and both are filled from the newer link's Www value.
            return new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare
            {
                Atc = legemiddelMerkevare.Atc,
                NavnFormStyrke = legemiddelMerkevare.NavnFormStyrke,
                Reseptgruppe = legemiddelMerkevare.Reseptgruppe,
                LegemiddelformKort = legemiddelMerkevare.LegemiddelformKort,
                RefVilkar = legemiddelMerkevare.RefVilkar,
                Preparattype = legemiddelMerkevare.Preparattype,
                TypeSoknadSlv = legemiddelMerkevare.TypeSoknadSlv,
                Opioidsoknad = legemiddelMerkevare.Opioidsoknad,
                Refusjon = legemiddelMerkevare.Refusjon != null && legemiddelMerkevare.Refusjon.Count > 0 ? new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon
                {
                    RefRefusjonsgruppe = legemiddelMerkevare.Refusjon[0].RefRefusjonsgruppe,
                    GyldigFraDato = legemiddelMerkevare.Refusjon[0].GyldigFraDato,
                    ForskrivesTilDato = legemiddelMerkevare.Refusjon[0].ForskrivesTilDato,
                    UtleveresTilDato = legemiddelMerkevare.Refusjon[0].UtleveresTilDato
                } : null,
                PakningByttegruppe = legemiddelMerkevare.PakningByttegruppe == null ? null : new PakningByttegruppe
                {
                    RefByttegruppe = legemiddelMerkevare.PakningByttegruppe.RefByttegruppe,
                    GyldigFraDato = legemiddelMerkevare.PakningByttegruppe.GyldigFraDato,
                    GyldigTilDato = legemiddelMerkevare.PakningByttegruppe.GyldigTilDato
                },
                AdministreringLegemiddel = legemiddelMerkevare.AdministreringLegemiddel == null ? null : new AdministreringLegemiddel
                {
                    Blandingsveske = legemiddelMerkevare.AdministreringLegemiddel.Blandingsveske,
                    RefBlandingsveske = legemiddelMerkevare.AdministreringLegemiddel.RefBlandingsveske,
                    Administrasjonsvei = legemiddelMerkevare.AdministreringLegemiddel.Administrasjonsvei,
                    KanKnuses = legemiddelMerkevare.AdministreringLegemiddel.KanKnuses,
                    KanApnes = legemiddelMerkevare.AdministreringLegemiddel.KanApnes,
                    Bolus = legemiddelMerkevare.AdministreringLegemiddel.Bolus,
                    InjeksjonshastighetBolus = legemiddelMerkevare.AdministreringLegemiddel.InjeksjonshastighetBolus,
                    Deling = legemiddelMerkevare.AdministreringLegemiddel.Deling,
                    EnhetDosering = legemiddelMerkevare.AdministreringLegemiddel.EnhetDosering,
                    Kortdose = legemiddelMerkevare.AdministreringLegemiddel.Kortdose,
                    ForhandsregelInntak = legemiddelMerkevare.AdministreringLegemiddel.ForhandsregelInntak,
                },
                Id = legemiddelMerkevare.Id,
                Varenavn = legemiddelMerkevare.Varenavn,
                LegemiddelformLang = legemiddelMerkevare.LegemiddelformLang,
                SortertVirkestoffMedStyrke = legemiddelMerkevare.SortertVirkestoffMedStyrke != null && legemiddelMerkevare.SortertVirkestoffMedStyrke.Any() ? legemiddelMerkevare.SortertVirkestoffMedStyrke.Select(sortertVirkestoffMedStyrke => new SortertVirkestoffMedStyrke
                {
                    Sortering = sortertVirkestoffMedStyrke.Sortering,
                    RefVirkestoffMedStyrke = sortertVirkestoffMedStyrke.RefVirkestoffMedStyrke,
                }).ToList() : null,
                Refvirkestoff = legemiddelMerkevare.Refvirkestoff,
                ProduktInfo = legemiddelMerkevare.ProduktInfo == null ? null : new ProduktInfo
                {
                    Varseltrekant = legemiddelMerkevare.ProduktInfo.Varseltrekant,
                    Referanseprodukt = legemiddelMerkevare.ProduktInfo.Referanseprodukt,
                    Vaksinestandard = legemiddelMerkevare.ProduktInfo.Vaksinestandard,
                    Produsent = legemiddelMerkevare.ProduktInfo.Produsent,
                },
                Reseptgyldighet = legemiddelMerkevare.Reseptgyldighet != null && legemiddelMerkevare.Reseptgyldighet.Any() ? legemiddelMerkevare.Reseptgyldighet.Select(reseptgyldighet => new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Reseptgyldighet
                {
                    Kjonn = reseptgyldighet.Kjonn,
                    Varighet = reseptgyldighet.Varighet,
                }).ToList() : null,
                Hjelpestoff = legemiddelMerkevare.Hjelpestoff != null && legemiddelMerkevare.Hjelpestoff.Any() ? legemiddelMerkevare.Hjelpestoff.Select(hjelpestoff => new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Hjelpestoff
                {
                    Navn = hjelpestoff.Navn,
                }).ToList() : null,
                Preparatomtaleavsnitt = legemiddelMerkevare.Preparatomtaleavsnitt != null && legemiddelMerkevare.Preparatomtaleavsnitt.Any() ? legemiddelMerkevare.Preparatomtaleavsnitt.Select(preparatomtaleavsnitt => new Preparatomtaleavsnitt
                {
                    Avsnittoverskrift = preparatomtaleavsnitt.Avsnittoverskrift,
                    Lenke = preparatomtaleavsnitt.Lenke == null ? null : new Lenke
                    {
                        Beskrivelse = preparatomtaleavsnitt.Lenke.Beskrivelse,
                        Nhn = preparatomtaleavsnitt.Lenke.Www,
                        Www = preparatomtaleavsnitt.Lenke.Www,
                    },
                }).ToList() : null,
            };
        }

        /// <summary>
        /// Maps a drug package. It uses the same common-field and first-refund rules as the branded
        /// drug, and adds package numbers, package info, prescription package info, prices and
        /// marketing info.
        /// </summary>
        private static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning ConvertLegemiddelpakning(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning legemiddelpakning)
        {
            // A null package yields null. Refunds follow the same first-entry rule as the branded
            // drug: only Refusjon[0] is carried over, and an empty or null list produces no
            // refund.
            if (legemiddelpakning == null)
                return null;

            // The package-specific values are item number, EAN code and the IkkeKonservering flag,
            // copied directly. Each package-info entry keeps its seven fields: brand reference,
            // size, unit, type, multiple, count and quantity. The prescription package info keeps
            // name, size and unit. Each price keeps type, amount and validity dates. All of these
            // lists become null when empty. The marketing info is rebuilt only when present, with
            // its four date and item fields.
            return new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning
            {
                Atc = legemiddelpakning.Atc,
                NavnFormStyrke = legemiddelpakning.NavnFormStyrke,
                Reseptgruppe = legemiddelpakning.Reseptgruppe,
                LegemiddelformKort = legemiddelpakning.LegemiddelformKort,
                RefVilkar = legemiddelpakning.RefVilkar,
                Preparattype = legemiddelpakning.Preparattype,
                TypeSoknadSlv = legemiddelpakning.TypeSoknadSlv,
                Opioidsoknad = legemiddelpakning.Opioidsoknad,
                Refusjon = legemiddelpakning.Refusjon != null && legemiddelpakning.Refusjon.Count > 0 ? new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon
                {
                    RefRefusjonsgruppe = legemiddelpakning.Refusjon[0].RefRefusjonsgruppe,
                    GyldigFraDato = legemiddelpakning.Refusjon[0].GyldigFraDato,
                    ForskrivesTilDato = legemiddelpakning.Refusjon[0].ForskrivesTilDato,
                    UtleveresTilDato = legemiddelpakning.Refusjon[0].UtleveresTilDato
                } : null,
                PakningByttegruppe = legemiddelpakning.PakningByttegruppe == null ? null : new PakningByttegruppe
                {
                    RefByttegruppe = legemiddelpakning.PakningByttegruppe.RefByttegruppe,
                    GyldigFraDato = legemiddelpakning.PakningByttegruppe.GyldigFraDato,
                    GyldigTilDato = legemiddelpakning.PakningByttegruppe.GyldigTilDato
                },
                AdministreringLegemiddel = legemiddelpakning.AdministreringLegemiddel == null ? null : new AdministreringLegemiddel
                {
                    Blandingsveske = legemiddelpakning.AdministreringLegemiddel.Blandingsveske,
                    RefBlandingsveske = legemiddelpakning.AdministreringLegemiddel.RefBlandingsveske,
                    Administrasjonsvei = legemiddelpakning.AdministreringLegemiddel.Administrasjonsvei,
                    KanKnuses = legemiddelpakning.AdministreringLegemiddel.KanKnuses,
                    KanApnes = legemiddelpakning.AdministreringLegemiddel.KanApnes,
                    Bolus = legemiddelpakning.AdministreringLegemiddel.Bolus,
                    InjeksjonshastighetBolus = legemiddelpakning.AdministreringLegemiddel.InjeksjonshastighetBolus,
                    Deling = legemiddelpakning.AdministreringLegemiddel.Deling,
                    EnhetDosering = legemiddelpakning.AdministreringLegemiddel.EnhetDosering,
                    Kortdose = legemiddelpakning.AdministreringLegemiddel.Kortdose,
                    ForhandsregelInntak = legemiddelpakning.AdministreringLegemiddel.ForhandsregelInntak,
                },
                Varenr = legemiddelpakning.Varenr,
                Ean = legemiddelpakning.Ean,
                IkkeKonservering = legemiddelpakning.IkkeKonservering,
                Pakningsinfo = legemiddelpakning.Pakningsinfo != null && legemiddelpakning.Pakningsinfo.Any() ? legemiddelpakning.Pakningsinfo.Select(pakningsinfo => new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Pakningsinfo
                {
                    RefLegemiddelMerkevare = pakningsinfo.RefLegemiddelMerkevare,
                    Pakningsstr = pakningsinfo.Pakningsstr,
                    EnhetPakning = pakningsinfo.EnhetPakning,
                    Pakningstype = pakningsinfo.Pakningstype,
                    Multippel = pakningsinfo.Multippel,
                    Antall = pakningsinfo.Antall,
                    Mengde = pakningsinfo.Mengde,
                }).ToList() : null,
                PakningsinfoResept = legemiddelpakning.PakningsinfoResept != null && legemiddelpakning.PakningsinfoResept.Any() ? legemiddelpakning.PakningsinfoResept.Select(pakningsinfoResept => new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningsinfoResept
                {
                    Varenavn = pakningsinfoResept.Varenavn,
                    Pakningsstr = pakningsinfoResept.Pakningsstr,
                    EnhetPakning = pakningsinfoResept.EnhetPakning,
                }).ToList() : null,
                PrisVare = legemiddelpakning.PrisVare != null && legemiddelpakning.PrisVare.Any() ? legemiddelpakning.PrisVare.Select(prisVare => new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare
                {
                    Type = prisVare.Type,
                    Pris = prisVare.Pris,
                    GyldigFraDato = prisVare.GyldigFraDato,
                    GyldigTilDato = prisVare.GyldigTilDato
                }).ToList() : null,
                Markedsforingsinfo = legemiddelpakning.Markedsforingsinfo == null ? null : new Markedsforingsinfo
                {
                    VarenrUtgaende = legemiddelpakning.Markedsforingsinfo.VarenrUtgaende,
                    Markedsforingsdato = legemiddelpakning.Markedsforingsinfo.Markedsforingsdato,
                    AvregDato = legemiddelpakning.Markedsforingsinfo.AvregDato,
                    MidlUtgattDato = legemiddelpakning.Markedsforingsinfo.MidlUtgattDato,
                },
                Preparatomtaleavsnitt = legemiddelpakning.Preparatomtaleavsnitt != null && legemiddelpakning.Preparatomtaleavsnitt.Any() ? legemiddelpakning.Preparatomtaleavsnitt.Select(preparatomtaleavsnitt => new Preparatomtaleavsnitt
                {
                    Avsnittoverskrift = preparatomtaleavsnitt.Avsnittoverskrift,
                    Lenke = preparatomtaleavsnitt.Lenke == null ? null : new Lenke
                    {
                        Beskrivelse = preparatomtaleavsnitt.Lenke.Beskrivelse,
                        Nhn = preparatomtaleavsnitt.Lenke.Www,
                        Www = preparatomtaleavsnitt.Lenke.Www,
                    },
                }).ToList() : null,
            };
        }

        /// <summary>
        /// Converts one dosing block. It is used both for a Dosering document root and for every
        /// entry of a prescription's dosing list, so changes here affect both paths.
        /// </summary>
        private static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering ConvertDosering(FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering dosering)
        {
            // A null dosing yields null. When a prescription's dosing list contains a null entry,
            // the Select in ConvertForskrivning therefore puts a null item at that position of the
            // older list instead of skipping it.
            if (dosering == null)
                return null;

            // The start and end times are copied directly. The dosing rule is rebuilt only when
            // present. Fixed-time doses and as-needed doses are each mapped entry by entry, and
            // their nested infusion rate, and for fixed-time doses the fixed-day pattern, are
            // rebuilt only when present. For example, a dosing with two fixed-time doses and no
            // as-needed doses gives a two-entry DoseFastTidspunkt list and a null DoseEtterBehov,
            // because the empty source list fails the Any check.
            return new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering
            {
                Starttidspunkt = dosering.Starttidspunkt,
                Sluttidspunkt = dosering.Sluttidspunkt,
                Doseringsregel = dosering.Doseringsregel == null ? null : new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel
                {
                    DoseresEtter = dosering.Doseringsregel.DoseresEtter,
                    Merknad = dosering.Doseringsregel.Merknad,
                },
                DoseFastTidspunkt = dosering.DoseFastTidspunkt != null && dosering.DoseFastTidspunkt.Any() ? dosering.DoseFastTidspunkt.Select(doseFastTidspunkt => new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseFastTidspunkt
                {
                    Mengde = doseFastTidspunkt.Mengde,
                    Intervall = doseFastTidspunkt.Intervall,
                    Infusjonshastighet = doseFastTidspunkt.Infusjonshastighet == null ? null : new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet
                    {
                        Volum = doseFastTidspunkt.Infusjonshastighet.Volum,
                        Tidsenhet = doseFastTidspunkt.Infusjonshastighet.Tidsenhet,
                    },
                    Klokkeslett = doseFastTidspunkt.Klokkeslett,
                    Tidsomrade = doseFastTidspunkt.Tidsomrade,
                    GisEksakt = doseFastTidspunkt.GisEksakt,
                    FastDose = doseFastTidspunkt.FastDose == null ? null : new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.FastDose
                    {
                        FasteUkedager = doseFastTidspunkt.FastDose.FasteUkedager,
                        DagerPa = doseFastTidspunkt.FastDose.DagerPa,
                        DagerAv = doseFastTidspunkt.FastDose.DagerAv,
                    },
                }).ToList() : null,
                DoseEtterBehov = dosering.DoseEtterBehov != null && dosering.DoseEtterBehov.Any() ? dosering.DoseEtterBehov.Select(doseEtterBehov => new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseEtterBehov
                {
                    Mengde = doseEtterBehov.Mengde,
                    Intervall = doseEtterBehov.Intervall,
                    Infusjonshastighet = doseEtterBehov.Infusjonshastighet == null ? null : new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet
                    {
                        Volum = doseEtterBehov.Infusjonshastighet.Volum,
                        Tidsenhet = doseEtterBehov.Infusjonshastighet.Tidsenhet,
                    },
                    DoseDognMaks = doseEtterBehov.DoseDognMaks,
                    DoseTidsromMaks = doseEtterBehov.DoseTidsromMaks,
                    Tidsrom = doseEtterBehov.Tidsrom,
                    DoseIntervallMin = doseEtterBehov.DoseIntervallMin,
                }).ToList() : null,
            };
        }

        /// <summary>
        /// Maps a drug mixture using only its name and additional information.
        /// </summary>
        private static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding ConvertLegemiddelblanding(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding legemiddelblanding)
        {
            // A null mixture yields null, which leaves Legemiddelblanding absent in the older
            // prescription.
            if (legemiddelblanding == null)
                return null;

            // Only the mixture's name and additional-information text cross over. Both component
            // lists are assigned null explicitly, so the older mixture element lists no drug or
            // other components, whatever the newer one contained.
            return new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding
            {
                Navn = legemiddelblanding.Navn,
                TilbOppl = legemiddelblanding.TilbOppl,
                BestanddelLegemiddel = null,
                BestanddelAnnet = null
            };
        }

        /// <summary>
        /// Finds the amount of one component. An explicit amount wins. Failing that, the amount is
        /// derived from strength × total amount when the strength denominator unit matches the
        /// total's unit. For example, a strength of 5 mg per 1 ml with a total of 20 ml gives 20 ×
        /// 5 / 1 = 100 mg. With no explicit amount, no strength, no total, or a unit mismatch, the
        /// result is null.
        /// </summary>
        private static Stds.PQ GetMengde(FM.Common.DataModel.Forskrivning.V2013_10_08.MengdeBestanddel mengdeBestanddel, FM.Common.DataModel.Forskrivning.V2013_10_08.Styrke styrke, Stds.PQ totalAmount)
        {
            // An explicit amount takes precedence even when strength and total are also supplied.
            // An explicit 50 mg is returned as it is, even if 5 mg per ml times 20 ml would give
            // 100 mg.
            if (mengdeBestanddel != null && mengdeBestanddel.Mengde != null)
                return mengdeBestanddel.Mengde;

            // The unit comparison stops the calculation from mixing incompatible units. The result
            // takes the numerator's unit. A zero denominator value is not guarded here.
            if (styrke != null && totalAmount != null && styrke.Nevner.U == totalAmount.U)
                return new Stds.PQ
                {
                    U = styrke.Teller.U,
                    V = totalAmount.V * styrke.Teller.V / styrke.Nevner.V
                };

            // Null is the result when neither route gives an amount. For example, a strength of 5
            // mg per 1 ml with a total given in g fails the unit comparison and ends here, as does
            // a missing strength or a missing total.
            return null;
        }

        /// <summary>
        /// Maps a substance-based drug. It uses the same common fields and first-refund rule as the
        /// other drug kinds, plus its id and sorted active substances.
        /// </summary>
        private static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff ConvertLegemiddelVirkestoff(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff legemiddelVirkestoff)
        {
            // A null substance-based drug yields null. Its refund follows the same first-entry
            // rule as the other drug kinds, so later refund entries are not represented in the
            // older schema.
            if (legemiddelVirkestoff == null)
                return null;

            // Beyond the shared drug block, only the id and the sorted active-substance references
            // are copied. Each sorted entry keeps its sort key and its substance reference, and
            // Select preserves source order. A null or empty substance list is emitted as null.
            return new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff
            {
                Atc = legemiddelVirkestoff.Atc,
                NavnFormStyrke = legemiddelVirkestoff.NavnFormStyrke,
                Reseptgruppe = legemiddelVirkestoff.Reseptgruppe,
                LegemiddelformKort = legemiddelVirkestoff.LegemiddelformKort,
                RefVilkar = legemiddelVirkestoff.RefVilkar,
                Preparattype = legemiddelVirkestoff.Preparattype,
                TypeSoknadSlv = legemiddelVirkestoff.TypeSoknadSlv,
                Opioidsoknad = legemiddelVirkestoff.Opioidsoknad,
                Refusjon = legemiddelVirkestoff.Refusjon != null && legemiddelVirkestoff.Refusjon.Count > 0 ? new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon
                {
                    RefRefusjonsgruppe = legemiddelVirkestoff.Refusjon[0].RefRefusjonsgruppe,
                    GyldigFraDato = legemiddelVirkestoff.Refusjon[0].GyldigFraDato,
                    ForskrivesTilDato = legemiddelVirkestoff.Refusjon[0].ForskrivesTilDato,
                    UtleveresTilDato = legemiddelVirkestoff.Refusjon[0].UtleveresTilDato
                } : null,
                PakningByttegruppe = legemiddelVirkestoff.PakningByttegruppe == null ? null : new PakningByttegruppe
                {
                    RefByttegruppe = legemiddelVirkestoff.PakningByttegruppe.RefByttegruppe,
                    GyldigFraDato = legemiddelVirkestoff.PakningByttegruppe.GyldigFraDato,
                    GyldigTilDato = legemiddelVirkestoff.PakningByttegruppe.GyldigTilDato
                },
                AdministreringLegemiddel = legemiddelVirkestoff.AdministreringLegemiddel == null ? null : new AdministreringLegemiddel
                {
                    Blandingsveske = legemiddelVirkestoff.AdministreringLegemiddel.Blandingsveske,
                    RefBlandingsveske = legemiddelVirkestoff.AdministreringLegemiddel.RefBlandingsveske,
                    Administrasjonsvei = legemiddelVirkestoff.AdministreringLegemiddel.Administrasjonsvei,
                    KanKnuses = legemiddelVirkestoff.AdministreringLegemiddel.KanKnuses,
                    KanApnes = legemiddelVirkestoff.AdministreringLegemiddel.KanApnes,
                    Bolus = legemiddelVirkestoff.AdministreringLegemiddel.Bolus,
                    InjeksjonshastighetBolus = legemiddelVirkestoff.AdministreringLegemiddel.InjeksjonshastighetBolus,
                    Deling = legemiddelVirkestoff.AdministreringLegemiddel.Deling,
                    EnhetDosering = legemiddelVirkestoff.AdministreringLegemiddel.EnhetDosering,
                    Kortdose = legemiddelVirkestoff.AdministreringLegemiddel.Kortdose,
                    ForhandsregelInntak = legemiddelVirkestoff.AdministreringLegemiddel.ForhandsregelInntak,
                },
                Id = legemiddelVirkestoff.Id,
                SortertVirkestoffMedStyrke = legemiddelVirkestoff.SortertVirkestoffMedStyrke != null && legemiddelVirkestoff.SortertVirkestoffMedStyrke.Any() ? legemiddelVirkestoff.SortertVirkestoffMedStyrke.Select(sortertVirkestoffMedStyrke => new SortertVirkestoffMedStyrke
                {
                    Sortering = sortertVirkestoffMedStyrke.Sortering,
                    RefVirkestoffMedStyrke = sortertVirkestoffMedStyrke.RefVirkestoffMedStyrke,
                }).ToList() : null,
            };
        }

        /// <summary>
        /// Maps a breast prosthesis. The product info, supplier and refund are each rebuilt only
        /// when present.
        /// </summary>
        private static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese ConvertBrystprotese(FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese document)
        {
            // A null prosthesis yields null. When ConvertDocument calls this method it passes a
            // cast of the root element.
            if (document == null)
                return null;

            // Unlike the drug converters, the newer prosthesis holds its refund as a single
            // object, so it is copied whole whenever present. The price list is checked only for
            // null, not for emptiness. An empty newer price list therefore becomes an empty older
            // list, not null. The supplier keeps address, name and telephone, and the product info
            // keeps all six of its fields.
            return new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese
            {
                Nr = document.Nr,
                Navn = document.Navn,
                ProduktInfoVare = document.ProduktInfoVare == null ? null : new ProduktInfoVare
                {
                    ProduktNr = document.ProduktInfoVare.ProduktNr,
                    Volum = document.ProduktInfoVare.Volum,
                    EnhetStorrelse = document.ProduktInfoVare.EnhetStorrelse,
                    AntPerPakning = document.ProduktInfoVare.AntPerPakning,
                    RefVilkar = document.ProduktInfoVare.RefVilkar,
                    TillattMerMakspris = document.ProduktInfoVare.TillattMerMakspris,
                },
                Leverandor = document.Leverandor == null ? null : new Leverandor
                {
                    Adresse = document.Leverandor.Adresse,
                    Navn = document.Leverandor.Navn,
                    Telefon = document.Leverandor.Telefon,
                },
                PrisVare = document.PrisVare != null ? document.PrisVare.Select(prisVare => new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare
                {
                    Type = prisVare.Type,
                    Pris = prisVare.Pris,
                    GyldigFraDato = prisVare.GyldigFraDato,
                    GyldigTilDato = prisVare.GyldigTilDato
                }).ToList() : null,
                Refusjon = document.Refusjon == null ? null : new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon
                {
                    RefRefusjonsgruppe = document.Refusjon.RefRefusjonsgruppe,
                    GyldigFraDato = document.Refusjon.GyldigFraDato,
                    ForskrivesTilDato = document.Refusjon.ForskrivesTilDato,
                    UtleveresTilDato = document.Refusjon.UtleveresTilDato
                }
            };
        }

        /// <summary>
        /// Maps a nutrition product. It uses the same product, supplier, price and refund handling
        /// as the breast prosthesis, plus strength, form and substance.
        /// </summary>
        private static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel ConvertNaringsmiddel(FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel document)
        {
            // A null nutrition product yields null.
            if (document == null)
                return null;

            // The product info, supplier, price list and refund are copied exactly as for the
            // breast prosthesis. That includes the null-only check on prices, so an empty price
            // list stays an empty list. The strength, form and substance block is rebuilt only
            // when present, with its three values copied directly.
            return new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel
            {
                Nr = document.Nr,
                Navn = document.Navn,
                ProduktInfoVare = document.ProduktInfoVare == null ? null : new ProduktInfoVare
                {
                    ProduktNr = document.ProduktInfoVare.ProduktNr,
                    Volum = document.ProduktInfoVare.Volum,
                    EnhetStorrelse = document.ProduktInfoVare.EnhetStorrelse,
                    AntPerPakning = document.ProduktInfoVare.AntPerPakning,
                    RefVilkar = document.ProduktInfoVare.RefVilkar,
                    TillattMerMakspris = document.ProduktInfoVare.TillattMerMakspris,
                },
                Leverandor = document.Leverandor == null ? null : new Leverandor
                {
                    Navn = document.Leverandor.Navn,
                    Adresse = document.Leverandor.Adresse,
                    Telefon = document.Leverandor.Telefon,
                },
                PrisVare = document.PrisVare != null ? document.PrisVare.Select(prisVare => new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare
                {
                    Type = prisVare.Type,
                    Pris = prisVare.Pris,
                    GyldigFraDato = prisVare.GyldigFraDato,
                    GyldigTilDato = prisVare.GyldigTilDato
                }).ToList() : null,
                Refusjon = document.Refusjon == null ? null : new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon
                {
                    RefRefusjonsgruppe = document.Refusjon.RefRefusjonsgruppe,
                    GyldigFraDato = document.Refusjon.GyldigFraDato,
                    ForskrivesTilDato = document.Refusjon.ForskrivesTilDato,
                    UtleveresTilDato = document.Refusjon.UtleveresTilDato
                },
                StyrkeFormStoff = document.StyrkeFormStoff == null ? null : new StyrkeFormStoff
                {
                    Styrke = document.StyrkeFormStoff.Styrke,
                    Form = document.StyrkeFormStoff.Form,
                    Stoff = document.StyrkeFormStoff.Stoff
                }
            };
        }

        /// <summary>
        /// Maps a medical consumable. It uses the same shared product, supplier, price and refund
        /// handling, plus its list of material components.
        /// </summary>
        private static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr ConvertMedForbMatr(FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr document)
        {
            // A null medical consumable yields null.
            if (document == null)
                return null;

            // The shared product, supplier, price and refund handling matches the other product
            // kinds. The material components are mapped entry by entry, each keeping its name and
            // material. As with prices, only null is checked, so zero components produce an empty
            // older list rather than null.
            return new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr
            {
                Nr = document.Nr,
                Navn = document.Navn,
                ProduktInfoVare = document.ProduktInfoVare == null ? null : new ProduktInfoVare
                {
                    ProduktNr = document.ProduktInfoVare.ProduktNr,
                    Volum = document.ProduktInfoVare.Volum,
                    EnhetStorrelse = document.ProduktInfoVare.EnhetStorrelse,
                    AntPerPakning = document.ProduktInfoVare.AntPerPakning,
                    RefVilkar = document.ProduktInfoVare.RefVilkar,
                    TillattMerMakspris = document.ProduktInfoVare.TillattMerMakspris,
                },
                Leverandor = document.Leverandor == null ? null : new Leverandor
                {
                    Navn = document.Leverandor.Navn,
                    Adresse = document.Leverandor.Adresse,
                    Telefon = document.Leverandor.Telefon,
                },
                PrisVare = document.PrisVare != null ? document.PrisVare.Select(prisVare => new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare
                {
                    Type = prisVare.Type,
                    Pris = prisVare.Pris,
                    GyldigFraDato = prisVare.GyldigFraDato,
                    GyldigTilDato = prisVare.GyldigTilDato
                }).ToList() : null,
                Refusjon = document.Refusjon == null ? null : new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon
                {
                    RefRefusjonsgruppe = document.Refusjon.RefRefusjonsgruppe,
                    GyldigFraDato = document.Refusjon.GyldigFraDato,
                    ForskrivesTilDato = document.Refusjon.ForskrivesTilDato,
                    UtleveresTilDato = document.Refusjon.UtleveresTilDato
                },
                BestanddelMatr = document.BestanddelMatr != null ? document.BestanddelMatr.Select(bestanddelMatr => new BestanddelMatr
                {
                    Navn = bestanddelMatr.Navn,
                    Materiale = bestanddelMatr.Materiale
                }).ToList() : null
            };
        }

        /// <summary>
        /// Copies the four administration fields from the newer prescription-level administration
        /// part into the older Administrering type. A null input gives a null output.
        /// </summary>
        private static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering ConvertAdministrering(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning administrering)
        {
            // A null administration yields null, which leaves the older prescription without an
            // Administrering element.
            if (administrering == null)
                return null;

            // ConvertForskrivning is the only caller. The four values, administered by, method,
            // per-schema flag and schema, are assigned directly with no transformation.
            return new FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering
            {
                AdmVed = administrering.AdmVed,
                AdmMate = administrering.AdmMate,
                AdmEtterSkjema = administrering.AdmEtterSkjema,
                AdmSkjema = administrering.AdmSkjema
            };
        }
    }
}
