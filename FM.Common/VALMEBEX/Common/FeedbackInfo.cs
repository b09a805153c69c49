/*
 * Carries user feedback as a data contract and renders it as text, using the same header layout as
 * ErrorInfo.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace VALMEBEX.Common
{
    [DataContract]
    public class FeedbackInfo
    {
        [DataMember]
        public AppInfo App { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public bool ShouldContact { get; set; }

        [DataMember]
        public string User { get; set; }

        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// The result is header, report time, message, a blank line, then contact details; with
        /// ShouldContact false, for example, the output ends after the blank line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (App != null)
            {
                stringBuilder.AppendLine("Name: " + App.Name);
                stringBuilder.AppendLine("Version: " + App.Version);
                stringBuilder.AppendLine("InstanceId: " + App.InstanceId);
                stringBuilder.AppendLine(" --------------------------------------- ");
            }

            stringBuilder.AppendLine("Report Time: " + DateTime.Now);
            stringBuilder.AppendLine(Message);
            stringBuilder.AppendLine("");
            // User and Email print only when ShouldContact is set, even if they hold values.
            if (ShouldContact)
            {
                stringBuilder.AppendLine("User: " + User);
                stringBuilder.AppendLine("Email: " + Email);
            }
            return stringBuilder.ToString();
        }

    }
}
