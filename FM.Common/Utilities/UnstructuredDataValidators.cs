/*
 * Reports whether every character is an ASCII digit, codes 48 to 57 being '0' to '9'. An empty
 * string yields true.
 */
namespace FM.Common.Utilities
{
    public static class UnstructuredDataValidators
    {
        public static bool IsOnlyDigits(this string str)
        {
            var result = true;
            foreach (var character in str)
            {
                if ((character < 48) || (character > 57))
                {
                    result = false;
                }
            }
            return result;
        }
    }
}
