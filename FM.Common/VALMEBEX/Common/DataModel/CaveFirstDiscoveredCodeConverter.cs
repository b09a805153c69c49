/*
 * Converts CaveFirstDiscoveredCode to and from a one-character code, and to and from the EPJ API
 * Oppdaget object. The character mapping round-trips the four enum values, and Unknown is the
 * fallback for a null or unrecognized character. When reading an Oppdaget, IkkeOppgitt, Ukjent,
 * Dato and Alder are checked in that priority order. When writing, each handled code sets exactly
 * one of those fields. If the age or date that a code needs is missing, IkkeOppgitt is set
 * instead.
 */
using System;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel;

namespace VALMEBEX.Common.DataModel
{
    public static class CaveFirstDiscoveredCodeConverter
    {
        const char Age = 'A';
        const char Date = 'D';
        const char Unknown = 'U';
        const char NotSpecified = 'N';


        public static char ToChar(CaveFirstDiscoveredCode code)
        {
            // Starting from Unknown means any enum value not handled by the switch becomes 'U'.
            var codeChar = Unknown;

            switch (code)
            {
                case CaveFirstDiscoveredCode.Age:
                    codeChar = Age;
                    break;
                case CaveFirstDiscoveredCode.Date:
                    codeChar = Date;
                    break;
                case CaveFirstDiscoveredCode.NotSpecified:
                    codeChar = NotSpecified;
                    break;
                case CaveFirstDiscoveredCode.Unknown:
                    codeChar = Unknown;
                    break;
            }
            return codeChar;
        }

        public static CaveFirstDiscoveredCode FromChar(char? codeChar)
        {
            // A null character returns Unknown without entering the switch.
            var code = CaveFirstDiscoveredCode.Unknown;

            if (codeChar != null)
            {
                switch (codeChar)
                {
                    case Age:
                        code = CaveFirstDiscoveredCode.Age;
                        break;
                    case Date:
                        code = CaveFirstDiscoveredCode.Date;
                        break;
                    case NotSpecified:
                        code = CaveFirstDiscoveredCode.NotSpecified;
                        break;
                    // 'U' and any unlisted character, for example 'X', both give Unknown.
                    case Unknown:
                    default:
                        code = CaveFirstDiscoveredCode.Unknown;
                        break;
                }
            }
            return code;
        }

        public static CaveFirstDiscoveredCode FromEpjApiOppdaget(Oppdaget discovered)
        {
            // NotSpecified is kept for a null object, for IkkeOppgitt true, and for an object
            // where Ukjent is not true and neither Dato nor Alder is set.
            var code = CaveFirstDiscoveredCode.NotSpecified;

            if (discovered != null)
            {
                // A null IkkeOppgitt is treated like false, so only an explicit true gives
                // NotSpecified.
                if (discovered.IkkeOppgitt == null || false == discovered.IkkeOppgitt)
                {
                    // Order matters when several fields are set: Ukjent wins over Dato, and Dato
                    // wins over Alder.
                    if (discovered.Ukjent == true)
                    {
                        code = CaveFirstDiscoveredCode.Unknown;
                    }
                    else if (discovered.Dato != null)
                    {
                        code = CaveFirstDiscoveredCode.Date;
                    }
                    else if (discovered.Alder != null)
                    {
                        code = CaveFirstDiscoveredCode.Age;
                    }
                }
            }

            return code;
        }

        public static Oppdaget FromCodeAndValueToEpjApiOppdaget(CaveFirstDiscoveredCode code, int? age, DateTime? dato = null)
        {
            // The result stays null for any enum value the switch does not handle.
            Oppdaget discovered = null;

            switch (code)
            {
                case CaveFirstDiscoveredCode.Age:
                    // A missing age is written as IkkeOppgitt rather than as an empty Alder.
                    // Reading that object back with FromEpjApiOppdaget gives NotSpecified, not
                    // Age.
                    discovered = (age == null) ? new Oppdaget { IkkeOppgitt = true } : new Oppdaget { Alder = age };
                    break;
                case CaveFirstDiscoveredCode.Date:
                    // DateTime.MinValue is treated like no date. A Date code with MinValue is
                    // written as IkkeOppgitt and reads back as NotSpecified.
                    discovered = (dato == null || dato.Value == DateTime.MinValue) ? new Oppdaget { IkkeOppgitt = true } : new Oppdaget { Dato = dato };
                    break;
                case CaveFirstDiscoveredCode.NotSpecified:
                    discovered = new Oppdaget { IkkeOppgitt = true };
                    break;
                case CaveFirstDiscoveredCode.Unknown:
                    discovered = new Oppdaget { Ukjent = true };
                    break;
            }

            return discovered;
        }
    }
}
