/*
 * Numbered from zero, so MiniDosett is the default; Normal (3) and NormalDosett (1) are different
 * values.
 */
namespace FM.Common.ClientServerApi.Epj
{
    public enum DosettType
    {
        MiniDosett,
        NormalDosett,
        LargeDosett,
        Normal
    }
}
