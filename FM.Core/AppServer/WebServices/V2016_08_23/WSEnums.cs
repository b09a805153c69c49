/*
 * Three enums for the web service. None sets explicit values, so members number from zero in
 * declaration order.
 */
using System;

namespace FM.Core.AppServer.WebServices.V2016_08_23
{
    #region enum DosettType
    [Serializable()]
    public enum DosettType
    {
        /// <summary>
        /// Zero, so default(DosettType) is NormalDosett.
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
