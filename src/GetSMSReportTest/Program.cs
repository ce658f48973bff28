/*
 * Sends an API key and a date range as a form-encoded POST to a JSON report endpoint, then prints
 * the raw response text and waits for a key press.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace GetSMSReport
{
    class Program
    {
        static void Main(string[] args)
        {


            HttpWebRequest request =
                (HttpWebRequest)WebRequest.Create("https://sms-reports.example:8081/report-services/report.json");
            string content = "APIKEY=YOUR_API_KEY"
                         + "&" + "FECHA_INICIO=01-01-2018 00:00:00" //dd-mm-yyyy HH:mm:ss
                         + "&" + "FECHA_FIN=30-03-2018 23:59:59"; //dd-mm-yyyy HH:mm:ss

      

            byte[] sentData = Encoding.ASCII.GetBytes(content);

            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength comes from the encoded bytes, so it matches the body written below
            // exactly; it must be set before the request stream is opened.
            request.ContentLength = sentData.Length;

            using (var stream = request.GetRequestStream())
            {
                stream.Write(sentData, 0, sentData.Length);
            }

            

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            var sr = new StreamReader(response.GetResponseStream());

            
            var responseString = sr.ReadToEnd();

            Console.Write(responseString);
            // Passing true hides the pressed key, so the printed report stays as it is.
            Console.ReadKey(true);
        }

        
    }
}
