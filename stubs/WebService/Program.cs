// Stand-in for the school web service (the AwareAPI server that WebServiceProxy talks to). It is not
// part of the product: it lets the program's Post step log in, read the status and post responses on
// this machine.
//
// Usage: mono WebService.exe [port] [username] [password] [file]
//   port      port to listen on at http://localhost:PORT/ (default 80, WebServiceProxy's default Url)
//   username  login the service accepts (default admin)
//   password  password the service accepts (default a)
//   file      if given, every posted XML document is appended to this file, one per line
//
// GET  /AwareAPI/Login      basic credentials: 401 with a Basic challenge when missing or wrong,
//                           otherwise <Login result="Success" user="..."/>
// GET  /AwareAPI/Status     <Status posts="N" entries="N" responses="N"/> counted over all posts so far
// POST /AwareAPI/Responses  the XML of Test.ToResponseXml (<Test Id><TestEntry Id><Response/>...);
//                           printed, kept, and answered with <Received testId entries responses/>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

class Program
{
    static string user = "admin", password = "a", file;
    static int posts, entries, responses;

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 80;
        if (args.Length > 1) user = args[1];
        if (args.Length > 2) password = args[2];
        if (args.Length > 3) file = args[3];

        var listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:" + port + "/");
        listener.Start();
        Console.WriteLine("Web service stand-in listening on http://localhost:" + port + "/AwareAPI (login "
            + user + " / " + password + ")");
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try
            {
                Handle(context);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
                Reply(context, 400, "<Error>" + Escape(e.Message) + "</Error>");
            }
        }
    }

    static void Handle(HttpListenerContext context)
    {
        HttpListenerRequest request = context.Request;
        string path = request.Url.AbsolutePath.TrimEnd('/');
        Console.WriteLine(request.HttpMethod + " " + path);

        if (request.HttpMethod == "GET" && path.Equals("/AwareAPI/Login", StringComparison.OrdinalIgnoreCase))
        {
            string auth = request.Headers["Authorization"];
            string given = auth != null && auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)
                ? Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim())) : null;
            if (given != user + ":" + password)
            {
                Console.WriteLine(given == null ? "Login: no credentials, sending challenge" : "Login rejected");
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"AwareAPI\"");
                Reply(context, 401, "<Login result=\"Unauthorized\"/>");
                return;
            }
            Console.WriteLine("Login accepted for " + user);
            Reply(context, 200, "<Login result=\"Success\" user=\"" + Escape(user) + "\"/>");
        }
        else if (request.HttpMethod == "GET" && path.Equals("/AwareAPI/Status", StringComparison.OrdinalIgnoreCase))
        {
            Reply(context, 200, "<Status posts=\"" + posts + "\" entries=\"" + entries + "\" responses=\""
                + responses + "\"/>");
        }
        else if (request.HttpMethod == "POST" && path.Equals("/AwareAPI/Responses", StringComparison.OrdinalIgnoreCase))
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var doc = new XmlDocument();
            doc.LoadXml(body);
            if (doc.DocumentElement.Name != "Test")
                throw new FormatException("root element is " + doc.DocumentElement.Name + ", expected Test");
            string testId = doc.DocumentElement.GetAttribute("Id");
            int entryCount = doc.DocumentElement.SelectNodes("TestEntry").Count;
            int responseCount = doc.DocumentElement.SelectNodes("TestEntry/Response").Count;
            posts++;
            entries += entryCount;
            responses += responseCount;
            Console.WriteLine(body);
            if (file != null)
                File.AppendAllText(file, body + Environment.NewLine);
            Reply(context, 200, "<Received testId=\"" + Escape(testId) + "\" entries=\"" + entryCount
                + "\" responses=\"" + responseCount + "\"/>");
        }
        else
        {
            Reply(context, 404, "<Error>Not found: " + Escape(request.HttpMethod + " " + path) + "</Error>");
        }
    }

    static string Escape(string text)
    {
        return System.Security.SecurityElement.Escape(text);
    }

    static void Reply(HttpListenerContext context, int status, string xml)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(xml);
        context.Response.StatusCode = status;
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.OutputStream.Close();
    }
}
