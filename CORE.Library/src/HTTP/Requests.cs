using System;
using System.Net;
using System.IO;

namespace CORE.Library.HTTP {
    public class Requests {

        public static string GET(string URL, WebHeaderCollection headers = null) {
            return Execute(URL, RequestType.GET, headers);
        }
        /// <summary>
        /// Sends an empty body with ContentLength 0; call Execute directly to send data.
        /// </summary>
        public static string POST(string URL, WebHeaderCollection headers = null) {
            return Execute(URL, RequestType.POST, headers);
        }
        /// <summary>
        /// Never throws: any failure is written to the console and the empty string is returned.
        /// The body is sent only for POST and PUT.
        /// </summary>
        public static string Execute(string URL, RequestType requestType, WebHeaderCollection headers = null, string body = "", string contentType = "") {
            string responseString = String.Empty;
            try {
                // Instantiate the request based on the required URL
                WebRequest request = WebRequest.Create(URL);
                // Attach any headers if the array is not null
                if (headers != null) { request.Headers = headers; }
                // Assign type of request
                request.Method = requestType.ToString();
                // Must be defined when doing POST requests
                if (contentType != "") { request.ContentType = contentType; }
                // Only include byte/content length when doing these methods, otherwise an exception will throw
                if (requestType == RequestType.POST || requestType == RequestType.PUT) {
                    byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(body);
                    // ContentLength must be set before GetRequestStream and must equal the bytes
                    // written. UTF-8 gives one byte per ASCII character, so "a=1" is 3, and more
                    // for others.
                    request.ContentLength = byteArray.Length;
                    Stream datastream = request.GetRequestStream();
                    datastream.Write(byteArray, 0, byteArray.Length);
                    // Closing finishes the body before GetResponse sends the request.
                    datastream.Close();
                }
                // Get the response based on the request
                using (StreamReader streamReader = new StreamReader(request.GetResponse().GetResponseStream())) {
                    responseString = streamReader.ReadToEnd();
                }
            }
            catch (Exception ex) {
                Console.WriteLine("URL: " + URL);
                Console.WriteLine(ex);
            }
            // Empty both on failure and on an empty response body.
            return responseString;
        }
    }
}
