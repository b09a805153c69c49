/*
 * Four enums for the web service. With no explicit values, each member's number is its position
 * from zero, so reordering or inserting members changes later numbers.
 */
using System;

namespace FM.Core.AppServer.WebServices.V2019_07_26
{
    #region enum DosettType
    [Serializable()]
    public enum DosettType
    {
        NormalDosett,

        MiniDosett,

        StorMiniDosett,

    }
    #endregion
    #region enum ListeType
    [Serializable()]
    public enum ListeType
    {

        IkkeSignert,

        NesteKontroll,

    }
    #endregion
    #region enum Sneks
    [Serializable()]
    public enum Sneks
    {

        /// <summary>
        /// Value 0, so an unset Sneks reads as Ny.
        /// </summary>
        Ny,

        Endret,

        Uendret,

        /// <summary>
        /// Value 3. Members appended after Kur leave existing numbers as they are.
        /// </summary>
        Seponert,

        SomFor,

        IkkeIBruk,

        Kur,

    }
    #endregion
    #region enum Sortering
    [Serializable()]
    public enum Sortering
    {
        InrDato,
        InrKontrolldato,
        PasientNavn,
    }
    #endregion
}
