/*
 * Four enums for XML exchange. Unattributed members serialize by name, while textplain and SHA1
 * carry their wire text both for XmlSerializer and, through EnumMember, for data contract
 * serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18.KITH
{
    #region Extension Data Types
    #region enum EDMT
    [Serializable()]
    public enum EDMT
    {

        /// <summary>
        /// Both attributes must keep the same text, or the two serializers would write different
        /// values.
        /// </summary>
        [XmlEnum("text/plain")]
        [EnumMember(Value = "text/plain")]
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
        [EnumMember(Value = "SHA-1")]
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
