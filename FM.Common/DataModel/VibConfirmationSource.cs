/*
 * Serializable confirmation source holding an id and a source code. Its display text is looked up
 * on each read.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class VibConfirmationSource
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Source { get; set; }

        /// <summary>
        /// Resolved through FromValue on every access, so the text follows the current
        /// CodingSystems entry for Source.
        /// </summary>
        public string SourceText => CodingSystems.VibPreliminaryConfirmationSourceType.FromValue(Source).DN;

        public VibConfirmationSource(Guid id, string source)
        {
            Id = id;
            Source = source;
        }
    }
}
