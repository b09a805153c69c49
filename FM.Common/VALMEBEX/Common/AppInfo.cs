/*
 * Describes the calling application as a data contract; ErrorInfo and FeedbackInfo embed it, and
 * their ToString methods print its Name, Version and InstanceId.
 */
using System.Runtime.Serialization;

namespace VALMEBEX.Common
{
    [DataContract]
    public class AppInfo
    {
        [DataMember]
        public string Name { get; set; }
  
        [DataMember]
        public string DisplayName { get; set; }
  
        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string InstanceId { get; set; }

        [DataMember]
        public string DefaultBrowser { get; set; }

        [DataMember]
        public string OsNameAndVersion { get; set; }
    }
}
