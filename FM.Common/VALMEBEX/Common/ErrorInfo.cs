/*
 * Carries an error report as a data contract and formats it as a plain-text block with an optional
 * application header.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace VALMEBEX.Common
{
    [DataContract]
    public class ErrorInfo
    {
        [DataMember]
        public AppInfo App { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Stack { get; set; }

        [DataMember]
        public string EnviromentInfo { get; set; }

        /// <summary>
        /// Skips the header when App is null; EnviromentInfo is never printed, and a null Message
        /// or Stack still yields an empty line.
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
            
            // Stamped with the local time when formatted, not when the report was created.
            stringBuilder.AppendLine("Report Time: " + DateTime.Now);
            stringBuilder.AppendLine(Message);
            stringBuilder.AppendLine("");
            stringBuilder.AppendLine(Stack);
            return stringBuilder.ToString();
        }
    }
}
