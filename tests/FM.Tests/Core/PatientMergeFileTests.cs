/*
 * Resolves the merge file reader from the bootstrapped container and feeds it two files. The first
 * meets the schema. The second has an entry that lacks ResponsibleDoctorHprId.
 */
using System;
using FM.Common.Framework;
using FM.Core.AppServer;
using FM.Core.Businesslogic.PatientMerge;
using StructureMap;
using Xunit;

namespace FM.Tests.Core
{
    /// <summary>
    /// The patient merge file (WcfPatientMergeService): PatientMergeFileReader checks it against the schema it
    /// carries (PatientMerge.xsd) before it reads the pairs of patients to merge.
    /// </summary>
    [Collection("ObjectFactory")]
    public class PatientMergeFileTests
    {
        /// <summary>
        /// Bootstraps and resolves a fresh reader on every call. The reader is used after its
        /// RequestScope has been disposed.
        /// </summary>
        private static IPatientMergeFileReader Reader()
        {
            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                return ObjectFactory.GetInstance<IPatientMergeFileReader>();
            }
        }

        [Fact]
        public void AFileThatFollowsTheSchemaGivesItsPairsAndOneThatDoesNotIsRefused()
        {
            var merges = Reader().ParsePatientMergeFile(
                "<PatientMerges xmlns='urn:forskrivningsmodul:patientmerge'><PatientMerge PrimaryPatientXxxId='P1' SecondaryPatientXxxId='S1' ResponsibleDoctorHprId='123'/></PatientMerges>");

            // The file's ResponsibleDoctorHprId attribute comes back as ResponsibleUserHprId.
            Assert.Equal("P1 S1 123", string.Join(" ", merges[0].PrimaryPatientXxxId, merges[0].SecondaryPatientXxxId, merges[0].ResponsibleUserHprId));
            // Without that attribute, the file fails the schema check and the reader throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Reader().ParsePatientMergeFile(
                "<PatientMerges xmlns='urn:forskrivningsmodul:patientmerge'><PatientMerge PrimaryPatientXxxId='P1' SecondaryPatientXxxId='S1'/></PatientMerges>"));
        }
    }
}
