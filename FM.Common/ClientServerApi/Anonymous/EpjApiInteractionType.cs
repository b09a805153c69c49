/*
 * Kinds of EPJ API interaction passed to LogEpjApiInteraction; it has one member.
 */
namespace FM.Common.ClientServerApi.Anonymous
{
    public enum EpjApiInteractionType
    {
        SkrivKorrespondanseInfo,
    }
}
