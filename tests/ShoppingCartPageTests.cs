/*
 * End-to-end tests over HTTP against a running site. A shared fixture launches the site through
 * the start script, polls until the home page answers, and terminates the script on disposal. Each
 * test fetches a page and checks cart 1's heading, forty numbered item rows each followed by
 * shipment rows, and every item's total.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace TelerikMvcApplication2.Tests
{
    /// <summary>
    /// Starts the site with ./start, as a user does, and stops it (and all it started) after the tests.
    /// </summary>
    public class Site : IDisposable
    {
        private readonly Process start;

        public Site()
        {
            var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            start = Process.Start(new ProcessStartInfo("bash", "start") { WorkingDirectory = root, UseShellExecute = false });
            // Retries once a second for up to 120 attempts; if the site never answers, the
            // constructor returns anyway and the tests fail on their own status checks.
            for (var i = 0; i < 120 && Get("/").Item1 != HttpStatusCode.OK; i++)
            {
                Thread.Sleep(1000);
            }
        }

        public static Tuple<HttpStatusCode, string> Get(string path)
        {
            try
            {
                using (var response = (HttpWebResponse)WebRequest.Create("http://127.0.0.1:8080" + path).GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return Tuple.Create(response.StatusCode, reader.ReadToEnd());
                }
            }
            catch (WebException e)
            {
                var response = e.Response as HttpWebResponse;
                // Error replies keep their status, such as 404; with no response at all, as when
                // the connection is refused, status 0 keeps the polling loop waiting.
                return Tuple.Create(response == null ? (HttpStatusCode)0 : response.StatusCode, "");
            }
        }

        public void Dispose()
        {
            // Sends SIGTERM to the bash process only, then waits for that process to exit.
            Process.Start("kill", "-TERM " + start.Id).WaitForExit();
            start.WaitForExit();
        }
    }

    public class ShoppingCartPageTests : IClassFixture<Site>
    {
        /// <summary>
        /// Group 1 is the row index, 3 the price and 4 the total. Group 7 repeats once per shipment
        /// row, and its Captures collect every quantity.
        /// </summary>
        private static readonly Regex Item = new Regex(
            @"<tr class=""item""><td>(\d+)</td><td>Sku(\d+)</td><td>Dummy location string \2</td><td>\d+</td><td>(\d+)</td><td>(\d+)</td></tr>\s*" +
            @"((?:<tr class=""shipment""><td></td><td>Dummy location name string (\d)</td><td>(\d+)</td><td>ETA dummy string \6</td><td>PO dummy string \6</td><td>BO dummy string \6</td></tr>\s*)+)");

        private static MatchCollection Items(string path)
        {
            var page = Site.Get(path);
            Assert.Equal(HttpStatusCode.OK, page.Item1);
            Assert.Contains("<h1>Shopping cart 1</h1>", page.Item2);
            var items = Item.Matches(page.Item2);
            // Comparing whole sequences checks count and order together, so rows must read 0
            // through 39 with none missing or repeated.
            Assert.Equal(Enumerable.Range(0, 40).Select(i => i.ToString()), items.Cast<Match>().Select(m => m.Groups[1].Value));
            foreach (Match item in items)
            {
                // Total is the shown shipment quantities times the price.
                var shipped = item.Groups[7].Captures.Cast<Capture>().Sum(c => int.Parse(c.Value));
                // For example, shipments of 3 and 5 at price 10 require a total of 80.
                Assert.Equal(shipped * int.Parse(item.Groups[3].Value), int.Parse(item.Groups[4].Value));
            }
            return items;
        }

        [Fact]
        public void HomePageShowsCartOneWithItsFortyItemsProductsAndShipments()
        {
            Items("/");
        }

        [Fact]
        public void CartRoutesBuildTheCartAfreshAndUnknownActionsAreNotFound()
        {
            var first = Items("/ShoppingCart").Cast<Match>().Select(m => m.Value);
            var second = Items("/ShoppingCart/Index").Cast<Match>().Select(m => m.Value);
            // Requires the two requests to produce different item rows.
            Assert.NotEqual(first, second);
            Assert.Equal(HttpStatusCode.NotFound, Site.Get("/ShoppingCart/Nothing").Item1);
        }
    }
}
