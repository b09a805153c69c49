/*
 * Parses allergy (Allergi) objects from XML strings and passes them, with a signer name and an
 * organization, through SamstemmingCaveConverter.FromAllergiList. It then checks each returned
 * record's CaveInfo in input order. Last, it checks that a null list gives an empty result.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel.KritiskInformasjon.V2013_04_25;
    using FM.Core.Businesslogic.Samstemming;

    using Xunit;

    /// <summary>
    /// The allergies (CAVE) a medication list message carries become samstemming records signed by the message's
    /// sender: a brand reaction is named by its brand, a substance reaction by its substance; a refuted allergy is
    /// inactive and disproved; a message without allergies gives none.
    /// </summary>
    public class SamstemmingCaveConverterTests
    {
        /// <summary>
        /// Every allergy gets the same ATC code, update time and comment. The reaction argument
        /// adds either a brand pair (MerkevareId, Varenavn) or a substance pair (VirkestoffId,
        /// Virkestoff), and refuted sets Avkreftet.
        /// </summary>
        private static Allergi Allergy(string reaction, bool refuted)
        {
            return (Allergi)XElement.Parse(
                "<Allergi xmlns=\"http://www.kith.no/xmlstds/eresept/ki/2013-04-25\">" +
                $"<Legemiddelreaksjon><Atc V=\"N02BE01\" S=\"2.16.578.1.12.4.1.1.7180\" DN=\"Paracetamol\"/>{reaction}</Legemiddelreaksjon>" +
                $"<Oppdatert>2026-01-10T08:00:00</Oppdatert><Kommentar>Utslett</Kommentar><Avkreftet>{(refuted ? "true" : "false")}</Avkreftet></Allergi>");
        }

        [Fact]
        public void ReceivedAllergiesBecomeRecordsSignedByTheSender()
        {
            // The two signer strings are passed once for the whole list. Results come back in the
            // list's order, so index 0 is the brand record and index 1 the substance record.
            var items = new SamstemmingCaveConverter().FromAllergiList(
                new List<Allergi>
                {
                    Allergy("<MerkevareId>ID_1</MerkevareId><Varenavn>Paracet</Varenavn>", refuted: false),
                    Allergy("<VirkestoffId>ID_V</VirkestoffId><Virkestoff>Paracetamol</Virkestoff>", refuted: true)
                },
                "Lege Test",
                "Legekontoret");

            var brand = items[0].CaveInfo;
            Assert.Equal("Paracet", brand.Name);
            Assert.Equal("ID_1", brand.BrandNameId);
            Assert.Equal("N02BE01", brand.ATC.V);
            Assert.Equal("Utslett", brand.Description);
            Assert.Equal("Lege Test", brand.Signature);
            Assert.Equal("Legekontoret", brand.SignerOrganization);
            // RegistrationDate is the parsed Oppdatert value, compared as a DateTime without any
            // offset.
            Assert.Equal(new DateTime(2026, 1, 10, 8, 0, 0), brand.RegistrationDate);
            // A converted record forms its own group: CaveGroupId equals CaveId.
            Assert.Equal(brand.CaveId, brand.CaveGroupId);
            Assert.True(brand.IsActive);
            Assert.True(items[0].CanBeAdded);

            var substance = items[1];
            Assert.Equal("Paracetamol", substance.CaveInfo.Name);
            // A substance reaction leaves BrandName null.
            Assert.Null(substance.CaveInfo.BrandName);
            Assert.Equal("ID_V", substance.CaveInfo.ActiveSubstanceId);
            // Avkreftet true becomes IsActive false on the CaveInfo and Disproved true on the
            // item.
            Assert.False(substance.CaveInfo.IsActive);
            Assert.True(substance.Disproved);

            // A null allergy list is accepted and gives an empty list rather than an exception.
            Assert.Empty(new SamstemmingCaveConverter().FromAllergiList(null, "Lege Test", "Legekontoret"));
        }
    }
}
