/*
 * Describes an available update as a data contract: a version string, lines of improvements and a
 * download Uri.
 */
using System;
using System.Runtime.Serialization;

namespace VALMEBEX.Common
{
    [DataContract]
    public class UpdateInfo
    {
        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string[] Improvements { get; set; }

        [DataMember]
        public Uri DownloadLink { get; set; }
    }
}
