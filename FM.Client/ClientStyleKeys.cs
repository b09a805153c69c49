/*
 * Holds plain string resource keys for styles, which lookups match by string value rather than
 * through a type-scoped ComponentResourceKey.
 */
namespace FM.Client
{
    public static class ClientStyleKeys
    {
        public static string FloatingDialog = "FloatingDialog";
        public static string MaximizedDialog = "MaximizedDialog";

        public static string DialogButton = "DialogButton";
        public static string LinkButton = "LinkButton";

        public static string DialogTextRunTitle = "DialogTextRunTitle";
    }
}
