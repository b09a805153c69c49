/*
 * Declares serializable data contracts for role privileges, user specialities, an authenticated
 * user and medicine search options, plus two static converters between CS code values and .NET
 * types. CsBoolean maps the codes "1" and "2" to true and false. CsGender maps "1", "2" and "9" to
 * CsGenderEnum, gives a display text for each, and builds a CS from an enum value.
 */
using System;
using System.Runtime.Serialization;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Marked for DataContractSerializer, which serializes only members carrying DataMember, so a
    /// new property needs that attribute to be sent.
    /// </summary>
    [DataContract]
    public class RolePrivileges
    {
        [DataMember]
        public bool CanCreateDraft { get; set; }

        [DataMember]
        public bool CanDoubleSign { get; set; }

        [DataMember]
        public bool CanDoubleSignFromAssistants { get; set; }

        [DataMember]
        public bool CanRemoveLib { get; set; }
    }

    [DataContract]
    public class UserSpeciality
    {
        [DataMember]
        public CodedValue Speciality { get; set; }

        [DataMember]
        public bool IsAddedByUser { get; set; }
    }

    [DataContract]
    public class AuthenticatedUserInformation
    {
        [DataMember]
        public DateTime Created { get; set; }

        [DataMember]
        public User User { get; set; }
    }

    [DataContract]
    public class MedicineSearch
    {
        [DataMember]
        public bool IsFirstSearch { get; set; }

        [DataMember]
        public bool SearchMedicine { get; set; }

        [DataMember]
        public bool SearchPackage { get; set; }

        [DataMember]
        public bool SearchActiveIngredient { get; set; }

        [DataMember]
        public bool SearchFest { get; set; }
        
        [DataMember]
        public bool SearchInternalList { get; set; }

        [DataMember]
        public bool SearchPreparation { get; set; }

        [DataMember]
        public bool SimpleSearch{ get; set; }
        
        [DataMember]
        public bool SearchJHPrescribableOnly { get; set; }
    }
    
    /// <summary>
    /// The codes are mutable static fields rather than constants, and GetValue compares against
    /// whatever values they hold at call time.
    /// </summary>
    public static class CsBoolean
    {
        public static string True = "1";
        public static string False = "2";

        /// <summary>
        /// A null CS yields false, but a non-null CS whose V matches neither code throws, and a
        /// null V throws too. For example, V "1" gives true, "2" gives false and "0" throws.
        /// </summary>
        public static bool GetValue(CS val)
        {
            if (val != null)
            {
                if (val.V == True)
                    return true;

                if (val.V == False)
                    return false;

                throw new Exception("CSBoolean convert error. Cannot convert from value \"" + val.V + "\"");
            }

            return false;
        }
    }

    public static class CsGender
    {
        public static string Male = "1";
        public static string MaleText = "Mann";

        public static string Female = "2";
        public static string FemaleText = "Kvinne";

        public static string UnSpecified = "9";
        public static string UnSpecifiedText = "Ikke spesifisert";

        /// <summary>
        /// Unlike CsBoolean, both a null CS and a null V give UnSpecified. Only a non-null V other
        /// than "1", "2" or "9" throws, and the comparison is ordinal and case-sensitive, so " 1"
        /// throws.
        /// </summary>
        public static CsGenderEnum GetValue(MsgHead.V2006_05_24.CS val)
        {
            if (val?.V != null)
            {
                if (val.V == Male)
                    return CsGenderEnum.Male;

                if (val.V == Female)
                    return CsGenderEnum.Female;

                if (val.V == UnSpecified)
                    return CsGenderEnum.UnSpecified;

                throw new Exception("CSGender convert error. Cannot convert from value \"" + val.V + "\"");
            }

            return CsGenderEnum.UnSpecified;
        }

        /// <summary>
        /// Any value outside the three named members, such as an integer cast to the enum, falls to
        /// the default branch and also gets the unspecified text.
        /// </summary>
        public static string Description(CsGenderEnum gender)
        {
            switch (gender)
            {
                case CsGenderEnum.Male:
                    return MaleText;
                case CsGenderEnum.Female:
                    return FemaleText;
                case CsGenderEnum.UnSpecified:
                    return UnSpecifiedText;

                default:
                    return UnSpecifiedText;
            }
        }

        /// <summary>
        /// Inverse of GetValue: sets V to the code and DN to the display text, so
        /// GetValue(CreateGender(g)) returns g for each of the three members. Other enum values
        /// throw here, whereas Description falls back to the unspecified text.
        /// </summary>
        public static FM.Common.DataModel.MsgHead.V2006_05_24.CS CreateGender(CsGenderEnum gender)
        {
            string value;
            string describtion;

            switch (gender)
            {
                case CsGenderEnum.Male:
                    value = Male;
                    describtion = MaleText;
                    break;

                case CsGenderEnum.Female:
                    value = Female;
                    describtion = FemaleText;
                    break;

                case CsGenderEnum.UnSpecified:
                    value = UnSpecified;
                    describtion = UnSpecifiedText;
                    break;

                default:
                    throw new Exception("CSGender.CreateGender convert error. Cannot create gender object from value \"" + gender + "\"");
            }

            return new DataModel.MsgHead.V2006_05_24.CS()
                   {
                       V = value,
                       DN = describtion
                   };
        }
    }
}
