/*
 * Lists the kinds of program instance, with explicit values from zero to four.
 */
namespace FM.Common.Framework
{
    public enum InstaceOf
    {
        TheClient = 0,
        TheConfigClient = 1,
        TheServer = 2,
        Client = 3,
        ClientGui = 4
    }
}
