/*
 * Holds two independent tests. The first maps every VibConfirmationType to its stored code and
 * back through PatientRepository. The second runs HelseindikatorClient against a local
 * HttpListener and records the method, Authorization header and body of the request it sends.
 */
namespace FM.Tests.Core
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;

    using FM.Common.DataModel;
    using FM.Core.Repositories;
    using FM.Core.Repositories.Helseindikator;

    using Xunit;

    /// <summary>
    /// Rules of the data layer that run without the database: the codes the VIB confirmations are stored under,
    /// and the health indicator client's request and answer.
    /// </summary>
    public class RepositoryRulesTests
    {
        [Fact]
        public void EveryVibConfirmationKindIsStoredUnderItsOwnLetterAndReadBack()
        {
            var kinds = Enum.GetValues(typeof(VibConfirmation.VibConfirmationType)).Cast<VibConfirmation.VibConfirmationType>().ToList();
            // Each kind is converted to its char code.
            var codes = kinds.Select(PatientRepository.GetVibConfirmationTypeCode).ToList();

            // An equal distinct count means no two kinds share a code.
            Assert.Equal(kinds.Count, codes.Distinct().Count());
            // Converting the codes back yields the same kinds in the same order.
            Assert.Equal(kinds, codes.Select(PatientRepository.GetVibConfirmationType).ToList());
            // A char that is not a stored code is rejected with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => PatientRepository.GetVibConfirmationType('#'));
        }

        [Fact]
        public void TheHealthIndicatorClientPostsTheConsentAsItsNameAndReadsTheTicket()
        {
            // FreePort binds to port 0, so the system assigns an unused port, then releases it for
            // the listener.
            var port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            try
            {
                // Serves exactly one request: it reads the whole body, answers with a fixed JSON
                // ticket, and returns what it received.
                var served = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }

                    var answer = Encoding.UTF8.GetBytes("{\"ticket\":\"T-1\",\"returTekst\":\"OK\"}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                    return Tuple.Create(context.Request.HttpMethod, context.Request.Headers["Authorization"], body);
                });

                var client = new HelseindikatorClient { BaseUrl = $"http://127.0.0.1:{port}" };
                // GetAwaiter().GetResult() blocks the test until the client has parsed the answer.
                var response = client.HentHelseindikatorUsingPOSTAsync("Bearer abc", new HelseindikatorRequest { Fnr = "01010112345", Samtykke = HelseindikatorRequestSamtykke.HPAKUTT }).GetAwaiter().GetResult();

                // Result waits for the server task and exposes the request it recorded.
                var request = served.Result;
                Assert.Equal("POST", request.Item1);
                Assert.Equal("Bearer abc", request.Item2);
                // The JSON properties are written in lower camel case, and the consent is sent as
                // its enum name.
                Assert.Contains("\"fnr\":\"01010112345\"", request.Item3);
                Assert.Contains("\"samtykke\":\"HPAKUTT\"", request.Item3);
                Assert.Equal("T-1", response.Ticket);
                Assert.Equal("OK", response.ReturTekst);
            }
            finally
            {
                // Stopping the listener in finally releases the port even when an assertion fails.
                listener.Stop();
            }
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
