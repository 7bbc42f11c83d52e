/*
 * Talks over HTTP to an API whose endpoints sit under Url followed by "/AwareAPI". Every request
 * comes from NewWebRequest, which adds network credentials from Username and Password, the APIKey
 * and APISecret headers, and the optional proxy. Status and login are plain GETs that return the
 * body as text. Answers are sent by serializing a Test to XML and POSTing it as text/xml, and the
 * server's XML reply is parsed and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Net;
using System.IO;

namespace quaraRel.Testing
{
    public class WebServiceProxy
    {
        /// <summary>
        /// Base address only; GetFullPath appends "/AwareAPI" and the endpoint path to it.
        /// </summary>
        public string Url = "http://localhost";

        public string Username = "admin";
        public string Password = "a";
        public string APIKey = "";
        public string APISecret = "";

        public WebProxy WebProxy
        {
            get;
            set;
        }

        /// <summary>
        /// Any failure, whether network or XML parsing, is swallowed and reported as null.
        /// </summary>
        public XmlDocument GetStatus()
        {
            XmlDocument doc = new XmlDocument();

            string path = "/Status";
            try
            {
                string result = GetUrl(path);

                doc.LoadXml(result);

                return doc;
            }
            catch
            { }

            return null;
        }

        /// <summary>
        /// True when the login body contains "Success"; a protocol error whose message mentions 401
        /// returns false, a body without "Success" also returns false, and every other exception
        /// propagates.
        /// </summary>
        public bool CheckLogin()
        {
            try
            {
                string result = GetLogin();

                if (result.Contains("Success"))
                    return true;
            }
            catch (WebException ex)
            {
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    if (ex.Message.Contains("401"))
                    {
                        return false;
                    }
                }

                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return false;
        }

        public string GetLogin()
        {
            string path = "/Login";
            return GetUrl(path);
        }

        /// <summary>
        /// Network and parse errors are not caught here and reach the caller.
        /// </summary>
        public XmlDocument PostResponses(Test test)
        {
            Log.Debug("Converting to XML");
            XmlDocument xmlDoc = test.ToResponseXml();

            Log.Debug("Converted to XML");

            string path = "/Responses";

            string strData = xmlDoc.OuterXml;

            Log.DebugFormat("XML Data: {0}", strData);

            string result = PostUrl(path, "text/xml", strData);
            XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(result);

            return doc;
        }

        private string GetFullPath(string path)
        {
            return this.Url + "/AwareAPI" + path;
        }

        private string GetUrl(string path)
        {
            Log.DebugFormat("Getting url: {0}", path);

            string strResult = "";

            WebRequest objRequest = this.NewWebRequest(path);

            Log.Debug("GetResponse();");
            WebResponse objResponse = objRequest.GetResponse();

            Log.Debug("GetResponseStream();");
            using (StreamReader sr = new StreamReader(objResponse.GetResponseStream()))
            {
                strResult = sr.ReadToEnd();
                sr.Close();
            }

            Log.DebugFormat("Returning: {0}", strResult);
            return strResult;
        }

        private string PostUrl(string path, string contentType, string data)
        {
            return this.PostUrl(path, contentType, data, null);
        }

        /// <summary>
        /// Text is converted with ASCIIEncoding, so the byte count sent as ContentLength equals the
        /// character count.
        /// </summary>
        private string PostUrl(string path, string contentType, string data, Dictionary<string, string> headerInfo)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();

            return this.PostUrl(path, contentType, encoding.GetBytes(data), headerInfo);
        }

        private string PostUrl(string path, string contentType, byte[] data)
        {
            return this.PostUrl(path, contentType, data, null);
        }

        /// <summary>
        /// Extra headers, the method, the content type and the length are all set before
        /// GetRequestStream, and the body stream is closed before GetResponse sends the request.
        /// </summary>
        private string PostUrl(string path, string contentType, byte[] data, Dictionary<string, string> headerInfo)
        {
            string strResult = "";

            HttpWebRequest objRequest = this.NewWebRequest(path);

            if (headerInfo != null)
            {
                foreach (string key in headerInfo.Keys)
                {
                    objRequest.Headers.Add(key, headerInfo[key]);
                }
            }

            objRequest.Method = "POST";

            objRequest.ContentType = contentType;
            objRequest.ContentLength = data.Length;

            Stream reqStream = objRequest.GetRequestStream();
            reqStream.Write(data, 0, data.Length);
            reqStream.Close();

            WebResponse objResponse = objRequest.GetResponse();

            using (StreamReader sr = new System.IO.StreamReader(objResponse.GetResponseStream()))
            {
                strResult = sr.ReadToEnd();
                sr.Close();
            }

            return strResult;
        }

        /// <summary>
        /// Public so a request can be built directly; the proxy is only assigned when one was set,
        /// otherwise the default proxy applies.
        /// </summary>
        public HttpWebRequest NewWebRequest(string path)
        {
            string strUrl = this.GetFullPath(path);
            HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(strUrl);
            objRequest.Credentials = new NetworkCredential(this.Username, this.Password);

            objRequest.Headers.Add("APIKey", this.APIKey);
            objRequest.Headers.Add("APISecret", this.APISecret);

            if (this.WebProxy != null)
                objRequest.Proxy = this.WebProxy;

            return objRequest;
        }

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(WebServiceProxy));

    }
}
