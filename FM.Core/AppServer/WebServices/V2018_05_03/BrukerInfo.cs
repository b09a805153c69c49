/*
 * Data contract describing one user. It holds name parts, a nullable Fodseldato, KITH-typed codes
 * and lists, and plain strings such as Passord and AvdelingResh. LesBrukerInfoSvar returns a
 * single one, and SkrivBrukerInfo sends a list of them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    [DebuggerStepThrough()]
    [DataContract(Name = "BrukerInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class BrukerInfo {

        /// <summary>
        /// No Order is set, so DataContractSerializer writes the members in ordinal name order
        /// rather than declaration order: Adresse, AvdelingResh, BrukerNavn, Etternavn, Fodseldato,
        /// Fornavn, Id, Kjonn, Mellomnavn, Nasjonalitet, Passord, Role, Spesialitet, Status,
        /// Telekommunikasjon.
        /// </summary>
        [DataMember()]
        public string BrukerNavn { get; set; }

        [DataMember()]
        public KITH.CS Status { get; set; }

        [DataMember()]
        public string Passord { get; set; }

        [DataMember()]
        public IList<KITH.CS> Role { get; set; }

        [DataMember()]
        public string Etternavn { get; set; }

        [DataMember()]
        public string Mellomnavn { get; set; }

        [DataMember()]
        public string Fornavn { get; set; }

        /// <summary>
        /// Nullable, so an unknown date is written as nil rather than DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> Fodseldato { get; set; }

        [DataMember()]
        public KITH.CS Kjonn { get; set; }

        [DataMember()]
        public KITH.CS Nasjonalitet { get; set; }

        [DataMember()]
        public IList<KITH.Ident> Id { get; set; }

        [DataMember()]
        public KITH.Address Adresse { get; set; }

        [DataMember()]
        public IList<KITH.TeleCom> Telekommunikasjon { get; set; }

        [DataMember()]
        public IList<KITH.CV> Spesialitet { get; set; }

        [DataMember()]
        public string AvdelingResh { get; set; }

    }

}
