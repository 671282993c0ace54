// Stand-in for the OpenWeatherMap current-weather service that the sign-in window asks. It answers
// GET ...?zip=NNNNN&mode=xml with the reading for that zip code from readings.txt (read anew at every
// request, so a person can edit it while the service runs), in the XML form that the service uses:
// the temperature in kelvin and the weather description. An unknown zip code answers 404.
// Start: mono WeatherService.exe [prefix]   (the prefix defaults to http://127.0.0.1:8060/)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace WeatherService
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8060/";
            string readings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "readings.txt");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Weather service listening on " + prefix + ", readings from " + readings);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string zip = context.Request.QueryString["zip"] ?? "";
                // A line of readings.txt: zip code, temperature in kelvin, weather description.
                string[] reading = File.ReadAllLines(readings)
                    .Select(line => line.Trim().Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries))
                    .FirstOrDefault(parts => parts.Length == 3 && parts[0] == zip.Split(',')[0]);

                string body = "<ClientError><cod>404</cod><message>city not found</message></ClientError>";
                context.Response.StatusCode = 404;
                if (reading != null)
                {
                    body = "<current><city name=\"" + SecurityElement.Escape(reading[0]) + "\"/>" +
                        "<temperature value=\"" + SecurityElement.Escape(reading[1]) + "\" unit=\"kelvin\"/>" +
                        "<weather value=\"" + SecurityElement.Escape(reading[2].Trim()) + "\"/></current>";
                    context.Response.StatusCode = 200;
                }
                byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + body);
                context.Response.ContentType = "application/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
