/*
 * Checks how local address-register entries take over data from register lookups through Update,
 * and how register items build their display names and HPR ids. A local entry keeps its own Id and
 * takes the register's fields. A null lookup only marks the entry invalid. A person's HPR number
 * is zero-padded both on the register item and after it is copied to a local person.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Common
{
    public class AddressRegisterItemTests
    {
        /// <summary>
        /// The lookup time is carried into the local entry's QueryTime.
        /// </summary>
        private static readonly DateTime QueryTime = new DateTime(2024, 5, 2, 10, 30, 0);

        [Fact]
        public void A_local_organization_takes_the_register_entry_and_keeps_its_own_id()
        {
            // The postal code is the number 150, while the free-text address shows it as 0150.
            var addresses = new List<ArItemAddress> { new ArItemAddress { StreetAddress = "Storgata 1", City = "Oslo", PostalCode = 150 } };
            var register = new DeliveryAgentAr(new ArOrganization
            {
                Name = "Apotek 1 Storgata", AddressInformation = "Storgata 1, 0150 Oslo", HerId = "81234", Active = true,
                Validity = ArItemValidity.Valid, Source = ArItem.SearchItemSource.Ar, OrganizationNumber = "974123456",
                IsBandagist = true, Addresses = addresses
            }, QueryTime);
            var id = Guid.NewGuid();
            // Only the Id is set beforehand, so every other asserted value comes from the
            // register.
            var local = new DeliveryAgentLocal { Id = id };

            local.Update(register);

            Assert.Equal(id, local.Id);
            Assert.Equal("Apotek 1 Storgata", local.Name);
            Assert.Equal("81234", local.HerId);
            Assert.Equal("974123456", local.OrganizationNumber);
            Assert.True(local.IsBandagist);
            // The register organization has no parent number, so none is copied.
            Assert.Null(local.ParentOrganizationNumber);
            Assert.Equal(QueryTime, local.QueryTime);
            // Same checks that the list instance itself is taken over, not an equal copy.
            Assert.Same(addresses, local.Addresses);
            // The display name is the name and the address text joined by a newline.
            Assert.Equal("Apotek 1 Storgata\nStorgata 1, 0150 Oslo", register.DisplayName);
        }

        [Fact]
        public void A_failed_lookup_marks_the_local_entry_invalid_and_keeps_the_rest()
        {
            var local = new AdrRegOrganizationLocal { Name = "Legekontoret", OrganizationNumber = "998", Validity = ArItemValidity.Valid };

            // The cast picks the Update overload that takes an IArOrganization.
            local.Update((IArOrganization)null);

            Assert.Equal(ArItemValidity.Invalid, local.Validity);
            Assert.Equal("Legekontoret", local.Name);
            Assert.Equal("998", local.OrganizationNumber);
        }

        [Fact]
        public void A_register_person_is_named_and_numbered_as_the_registers_show_them()
        {
            // Without a first name, only the last name is shown. HPR 1234 becomes nine digits,
            // "000001234".
            var person = new AdrRegPersonAr(new ArPerson { LastName = "Hansen", HprId = 1234 }, QueryTime);
            var withoutHpr = new AdrRegPersonAr(new ArPerson { FirstName = "Ola", LastName = "Hansen" }, QueryTime);

            Assert.Equal("Hansen", person.DisplayName);
            Assert.Equal("000001234", person.HprId);
            Assert.Equal("Ola Hansen", withoutHpr.DisplayName);
            // With no HPR number, the id stays null instead of becoming zeros.
            Assert.Null(withoutHpr.HprId);

            var local = new AdrRegPersonLocal();
            local.Update(person);
            Assert.Equal("000001234", local.HprId);
            Assert.Equal("Hansen", local.LastName);
        }
    }
}
