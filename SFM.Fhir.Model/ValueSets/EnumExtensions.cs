/*
 * Returns a readable label for two enum types by reading the DescriptionAttribute on the enum
 * member. If no attribute is present, it falls back to the member's name.
 */
using System.ComponentModel;
using System.Linq;

namespace SFM.Fhir.Model.ValueSets
{
    public static class EnumExtensions
    {
        public static string GetDescription(this SfmTaskType sfmTaskType)
        {
            // ToString gives the member name, which GetField looks up. For a value that is not a
            // named member, ToString yields a number, GetField returns null, and the next line
            // throws NullReferenceException.
            var fi = sfmTaskType.GetType().GetField(sfmTaskType.ToString());
            var attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

            // DescriptionAttribute does not allow multiple uses, so First is the only one. For
            // example, a member marked Description("X") returns "X".
            if (attributes != null && attributes.Any())
            {
                return attributes.First().Description;
            }

            return sfmTaskType.ToString();
        }

        /// <summary>
        /// Same logic as the overload above, applied to the second enum type.
        /// </summary>
        public static string GetDescription(this SfmTaskScource sfmTaskTypeScource)
        {
            var fi = sfmTaskTypeScource.GetType().GetField(sfmTaskTypeScource.ToString());
            var attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

            if (attributes != null && attributes.Any())
            {
                return attributes.First().Description;
            }

            return sfmTaskTypeScource.ToString();
        }

    }
}
