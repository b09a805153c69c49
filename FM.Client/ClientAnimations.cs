/*
 * Defines two WPF ComponentResourceKeys, typed to this class, under which animation timing
 * resources are looked up.
 */
using System.Windows;

namespace FM.Client
{
    public static class ClientAnimations
    {
        public static ResourceKey StandardDurationKey = new ComponentResourceKey(typeof(ClientAnimations), "StandardDurationKey");
        public static ResourceKey StandardEndTimeKey = new ComponentResourceKey(typeof(ClientAnimations), "StandardEndTimeKey");
    }
}
