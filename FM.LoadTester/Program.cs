using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model.WcfProxies;
using FM.Common;
using FM.Common.Framework;

namespace FM.LoadTester
{
    public static class Program
    {
        private static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            try
            {
                var locator = LoadTesterBootstrapper.Bootstrap();

                // Exactly three arguments are required, and the first must contain a '/' so it can
                // be split into user name and password.
                if (args.Length != 3 || !args[0].Contains("/"))
                {
                    Console.WriteLine("Usage: LoadTester <epj username>/<epj password> <inputfile> <outputfile>");
                }
                else
                {
                    // Only the first two pieces are used, so any text after a second '/' is
                    // dropped.
                    var completeUserName = args[0].Split('/');
                    var inputFile = args[1];
                    var outputFile = args[2];

                    // Use cases run only after a successful login; otherwise no output file is
                    // created.
                    if (Login(locator, completeUserName[0], completeUserName[1]))
                    {
                        var usecaseRunner = new UsecaseRunner(locator);
                        // ToList runs every use case before the output file is opened.
                        var results = usecaseRunner.RunUsecases(inputFile).ToList();
                        SaveResults(results, outputFile);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        private static void SaveResults(IList<UsecaseRunResult> results, string outputFile)
        {
            // CreateText overwrites an existing output file.
            using (StreamWriter sw = File.CreateText(outputFile))
            {

                // Raw data
                foreach (UsecaseRunResult r in results.OrderBy(r => r.UsecaseType).ThenBy(r => r.RecordedAt))
                {
                    // One row per run, sorted by use case and then by time, e.g.
                    // "StartInbox;14:03:07.25;0.4812"; FFF drops trailing zero digits.
                    sw.WriteLine("{0};{1:HH:mm:ss.FFF};{2}", r.UsecaseType, r.RecordedAt, r.ElapsedTime.TotalSeconds);
                }
                // The '#' line separates the raw rows from the summary rows.
                sw.WriteLine("#");

                // Summary
                foreach (var group in from r in results
                                      group r by r.UsecaseType into grp
                                      select grp)
                {
                    // Groups from group-by are never empty, so First always has an element.
                    var usecase = group.First().UsecaseType;
                    var avg = group.Select(t => t.ElapsedTime.TotalSeconds).Average();
                    // The deviation is taken over ticks and then converted to seconds, e.g.
                    // 5,000,000 ticks / 10,000,000 = 0.5 s.
                    var stdev = group.Select(t => t.ElapsedTime.Ticks).StandardDeviation() / TimeSpan.TicksPerSecond;

                    sw.WriteLine(string.Format("{0};{1:F3};{2:F3}", usecase, avg, stdev));
                    Console.WriteLine(string.Format("Results for {0} (sec): Average={1:F3}  Stdev={2:F3}", usecase, avg, stdev));
                }

            }
        }


        private static bool Login(IServiceLocator locator, string userName, string passwrd)
        {
            var userContext = locator.Get<IUserContext>();
            var addressManager = locator.Get<IServerAddressConnectionManager>();

            // The password is sent with a fixed prefix prepended.
            userContext.SetCredentials(userName, "__$$EpjAuthentication$$__" + passwrd);
            var proxy = new WcfUserServiceProxy(locator);
            try
            {
                // test om brukernavn og passord er riktig
                proxy.GetCurrentUser();
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Login failed: {0}", e.Message);
                return false;
            }
        }

        /// <summary>
        /// This only logs; it does not stop the process from terminating.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Console.WriteLine("Unhandled exception: " + e.ExceptionObject);
        }
    }
}
