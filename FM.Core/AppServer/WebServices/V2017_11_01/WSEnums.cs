/*
 * Three enums for the web service. Members carry no explicit values and are numbered from zero in
 * the order shown.
 */
using System;

namespace FM.Core.AppServer.WebServices.V2017_11_01
{
    #region enum DosettType
    [Serializable()]
    public enum DosettType
    {
        /// <summary>
        /// Value 0, so an unset DosettType reads as NormalDosett.
        /// </summary>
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
