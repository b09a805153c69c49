namespace FM.AppServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
        }
    }
}
