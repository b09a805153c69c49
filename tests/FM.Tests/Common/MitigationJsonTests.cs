/*
 * Round-trips mitigations through ToBase64 and FromBase64 to check that stored data survives,
 * including partially filled objects.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel.Warnings;
using Xunit;

namespace FM.Tests.Common
{
    /// <summary>
    /// A clinician's mitigation is stored as Base64 of its JSON and read back from it.
    /// </summary>
    public class MitigationJsonTests
    {
        [Fact]
        public void The_stored_mitigation_keeps_the_practitioners_her_id()
        {
            // The fourth Practitioner argument is the HER id, which the first test expects to
            // survive the round trip.
            var role = new PractitionerRole(new Practitioner("Ola", "Lege", "123456789", "8765432"), new Organization("Legekontoret", "112233", "987654321"));
            var mitigation = new Mitigation(Guid.NewGuid(), null, "Kontroller INR", new DateTime(2024, 3, 1), role, new List<string> { "A", "B" });

            var stored = Mitigation.FromBase64(mitigation.ToBase64());

            Assert.Equal("8765432", stored.PractitionerRole.Practitioner.HerId);
        }

        [Fact]
        public void A_mitigation_read_without_role_or_implicated_treatments_can_be_stored_again()
        {
            // JSON holding only a comment leaves the role and the implicated treatments unset.
            // Storing such an object must still work, with the role coming back null.
            var read = Mitigation.FromJson("{\"Comment\":\"Kontroller INR\"}");

            var stored = Mitigation.FromBase64(read.ToBase64());

            Assert.Equal("Kontroller INR", stored.Comment);
            Assert.Null(stored.PractitionerRole);
        }
    }
}
