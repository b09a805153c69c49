/*
 * Four enums for XML exchange. Unattributed members serialize by name, while XmlEnum writes
 * textplain and SHA1 as the text it gives.
 */
using System;
using System.Xml.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03.KITH
{
    #region Extension Data Types
    #region enum EDMT
    [Serializable()]
    public enum EDMT
    {

        /// <summary>
        /// Without this attribute the value would appear in XML as textplain.
        /// </summary>
        [XmlEnum("text/plain")]
        textplain,

    }
    #endregion
    #region enum TNCOMPN
    [Serializable()]
    public enum TNCOMPN
    {

        DF,

        GZ,

        ZL,

        Z,

    }
    #endregion
    #region enum TNICA
    [Serializable()]
    public enum TNICA
    {

        [XmlEnum("SHA-1")]
        SHA1,

    }
    #endregion
    #region enum TNNULL
    [Serializable()]
    public enum TNNULL
    {

        NI,

        NA,

        UNK,

        NASK,

        ASKU,

        NAV,

        OTH,

        PINF,

        NINF,

    }
    #endregion
    #endregion
}
