// Stand-in for DyLinkTest.exe, the link extractor MainForm.GetLink runs. It takes
//   /s "<page address>|<temp file>|<wait>|<download time limit>|<result file>|<mode>"
// downloads the page into the temp file (giving up after the time limit, in seconds), collects
// the addresses of its links (href of a and area, src of frame and iframe) made absolute against
// the page's address, and writes them one a line to the result file, replacing it.
// It runs no JavaScript. <wait> (the program passes 20) is taken to be the seconds the original
// let the page's scripts run, so it is read and not used; <mode> "receive" is taken to mean
// "the links of the page as received", the only mode there is.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

static class Program
{
    static readonly Regex Link = new Regex(
        @"<(?:(?:a|area)\b[^>]*?\bhref|(?:i?frame)\b[^>]*?\bsrc)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))",
        RegexOptions.IgnoreCase);

    static int Main(string[] args)
    {
        int first = args.Length > 0 && args[0] == "/s" ? 1 : 0;
        string[] fields = string.Join(" ", args, first, args.Length - first).Trim().Trim('"').Split('|');
        if (fields.Length < 5)
        {
            Console.Error.WriteLine("usage: DyLinkTest /s \"page|temp|wait|seconds|result|receive\"");
            return 2;
        }
        string page = fields[0], tempFile = fields[1], resultFile = fields[4];
        int seconds;
        if (!int.TryParse(fields[3], out seconds) || seconds <= 0)
            seconds = 20;

        List<string> links = new List<string>();
        try
        {
            using (WebClientWithTimeout client = new WebClientWithTimeout(seconds * 1000))
            {
                byte[] data = client.DownloadData(page);
                File.WriteAllBytes(tempFile, data);
                Uri baseUri = client.ResponseUri ?? new Uri(page);
                foreach (Match match in Link.Matches(Decode(data, client.ResponseHeaders)))
                {
                    string href = WebUtility.HtmlDecode(match.Groups[1].Value + match.Groups[2].Value + match.Groups[3].Value).Trim();
                    Uri target;
                    if (href.Length > 0 && Uri.TryCreate(baseUri, href, out target)
                        && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
                        && !links.Contains(target.AbsoluteUri))
                        links.Add(target.AbsoluteUri);
                }
            }
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(page + ": " + ex.Message);
        }
        File.WriteAllLines(resultFile, links.ToArray());
        return 0;
    }

    static string Decode(byte[] data, WebHeaderCollection headers)
    {
        string type = headers == null ? null : headers[HttpResponseHeader.ContentType];
        Match charset = Regex.Match(type ?? "", @"charset=([\w-]+)", RegexOptions.IgnoreCase);
        if (!charset.Success)
            charset = Regex.Match(Encoding.ASCII.GetString(data), @"charset=[""']?([\w-]+)", RegexOptions.IgnoreCase);
        try
        {
            return Encoding.GetEncoding(charset.Success ? charset.Groups[1].Value : "utf-8").GetString(data);
        }
        catch (ArgumentException)
        {
            return Encoding.UTF8.GetString(data);
        }
    }

    sealed class WebClientWithTimeout : WebClient
    {
        private readonly int timeout;

        public WebClientWithTimeout(int timeout) { this.timeout = timeout; }

        /// <summary>The page's address after any redirection, which its links are relative to.</summary>
        public Uri ResponseUri { get; private set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = timeout;
            return request;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            WebResponse response = base.GetWebResponse(request);
            ResponseUri = response.ResponseUri;
            return response;
        }
    }
}
