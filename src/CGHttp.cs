/*
 * Sends blocking HTTP requests and returns the response body as a string, or null when anything in
 * the request throws.
 */
using System.Net;
using System.IO;
using System;
using System.Text;

public class CGHttp {
	public static string Post(string url, string postData)
	{
		try
		{
			// implicit stream close
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = "POST";
			request.Timeout = 10000;

			// Blocks on the async call with Result; disposing the writer flushes postData and
			// closes the request stream before the response is requested.
			using (var stream = request.GetRequestStreamAsync().Result)
			{
				using (var writer = new StreamWriter(stream))
				{
					writer.Write(postData);
				}
			}
			using (var response = request.GetResponseAsync().Result as HttpWebResponse)
			{
				// A status other than OK also yields null, so callers cannot tell a failed status
				// from an exception.
				return response.StatusCode == HttpStatusCode.OK ? new StreamReader(response.GetResponseStream()).ReadToEnd() : null;
			}
		}
		catch (Exception)
		{
			return null;
		}
	}

	public static string Get(string url)
	{
		try
		{
			using (WebClient client = new WebClient())
			{
				client.Encoding = Encoding.UTF8;
				// The body is decoded as UTF-8 because of the Encoding set just before.
				return client.DownloadString(url);
			}
		}
		catch (System.Exception)
		{
			return null;
		}
	}
}
