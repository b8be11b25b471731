/*
 * Sends HTTP requests to a base URI joined with a relative path. Each request carries basic auth
 * plus device, member and location headers, and its body is serialized as data-contract XML or
 * through an optional CustomSerializer. The response is read back as an object or as raw bytes.
 * The three MakeRequest overloads follow one path: force Xml when AlwaysUseXml is set, build an
 * HttpWebRequest with GZip decompression, call SubmitRequest, then read the result with
 * GetResponseObject. Failures are rewrapped as CyraniaException, with Unauthorized for HTTP 401
 * and NetworkIssue for everything else. Credentials, its headers and CustomSerializer belong to
 * each instance and are read again on every request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Xml;

namespace Zennerio.Mobile.Api.Proxy
{
    public class RestHelper
    {
        #region Fields

        /// <summary>
        /// Joined to each relative uri by plain concatenation with no separator added: a base
        /// ending in "/" plus "items/5" gives ".../items/5", and any slash must come from one side
        /// or the other.
        /// </summary>
        internal string _url;

        private readonly Authentication _authentication = new Authentication();

        #endregion Fields

        #region Properties

        /// <summary>
        /// Always returns the same Authentication instance, so callers set Username, Password and
        /// AdditionalHeaders on it in place.
        /// </summary>
        public Authentication Credentials
        {
            get { return _authentication; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// The constructor is protected, so only a subclass can supply the base URI.
        /// </summary>
        protected RestHelper(string baseUri)
        {
            _url = baseUri;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// When true, every request, Raw included, is switched to Xml before it is sent.
        /// </summary>
        public bool AlwaysUseXml { get; set; }

        /// <summary>
        /// Issues a GET with RequestType.Raw, so the body is copied byte for byte.
        /// </summary>
        public byte[] GetBytes(string url)
        {
            return MakeRequest<byte[]>(url, "GET", RequestType.Raw);
        }

        /// <summary>
        /// Raw is valid only for reading responses. SubmitRequest throws
        /// ArgumentOutOfRangeException when a Raw request has a body.
        /// </summary>
        protected enum RequestType
        {
            Xml = 0,
            Json = 1,
            Raw = 2
        }

        /// <summary>
        /// Username and Password feed AuthHeader. AdditionalHeaders are appended after the fixed
        /// headers on every request.
        /// </summary>
        public class Authentication
        {
            private readonly List<KeyValuePair<string, string>> _headers =
                new List<KeyValuePair<string, string>>();

            public List<KeyValuePair<string, string>> AdditionalHeaders
            {
                get { return _headers; }
            }

            public string Device { get; set; }

            public string Operator { get; set; }

            public string Password { get; set; }

            public string Username { get; set; }
        }

        /// <summary>
        /// When set, replaces data-contract XML for request bodies and for every response except
        /// Raw ones.
        /// </summary>
        protected internal ICustomSerializer CustomSerializer { get; set; }

        /// <summary>
        /// Submits an HTTP request to a WCF REST endpoint;
        /// </summary>
        /// <typeparam name="TIn">The type for the object to send as the HTTP request body.</typeparam>
        /// <typeparam name="TOut">The type for the object returned by the WCF service.</typeparam>
        /// <param name="uri">A URI template that is combined with the base URI to form the endpoint.</param>
        /// <param name="verb">The HTTP method.</param>
        /// <param name="input">A single object to write as the HTTP request body.</param>
        /// <returns>An instance of the return type of the WCF service client.</returns>
        protected TOut MakeRequest<TIn, TOut>(string uri, string verb, RequestType requestType, TIn input) where TOut : class
        {
            // This setting is process-wide, so it affects every HttpWebRequest in the app, not
            // just this proxy.
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            if (AlwaysUseXml)
            {
                requestType = RequestType.Xml;
            }

            try
            {
                // The final address is the stored base followed directly by uri.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url + uri);
                // Lets the response stream arrive gzip-compressed and be read already
                // decompressed.
                request.AutomaticDecompression = DecompressionMethods.GZip;
                request.Method = verb;

                // Disposing the response and its stream here releases the connection once the
                // object has been read.
                using (HttpWebResponse response = SubmitRequest(input, requestType, request))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        return GetResponseObject<TOut>(stream, requestType);
                    }
                }
            }
            catch (WebException wex)
            {
                using HttpWebResponse httpResponse = (wex.Response as HttpWebResponse);
                // A null Response means no HTTP reply arrived at all, for example on a timeout or
                // name lookup failure.
                if (httpResponse != null)
                {
                    // HTTP 401 is the only status mapped to Unauthorized. Every other status
                    // becomes NetworkIssue.
                    if (httpResponse.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        throw new CyraniaException(ReturnValues.ReturnLookups.Unauthorized, wex.Message, wex);
                    }
                    else
                    {
                        throw new CyraniaException(ReturnValues.ReturnLookups.NetworkIssue, wex.Message, wex);
                    }
                }
                else
                {
                    throw new CyraniaException(ReturnValues.ReturnLookups.NetworkIssue, wex.Message, wex);
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including a deserialization error, is reported as
                // NetworkIssue, with the original exception kept as the inner exception.
                throw new CyraniaException(ReturnValues.ReturnLookups.NetworkIssue, ex.Message, ex);
            }
        }

        /// <summary>
        /// The no-body variant passes null to SubmitRequest, which sends ContentLength 0.
        /// </summary>
        protected TOut MakeRequest<TOut>(string uri, string verb, RequestType requestType) where TOut : class
        {
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            if (AlwaysUseXml)
            {
                requestType = RequestType.Xml;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url + uri);
                request.AutomaticDecompression = DecompressionMethods.GZip;
                request.Method = verb;

                using (HttpWebResponse response = SubmitRequest(null, requestType, request))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        return GetResponseObject<TOut>(stream, requestType);
                    }
                }
            }
            catch (WebException wex)
            {
                using HttpWebResponse httpResponse = (wex.Response as HttpWebResponse);
                if (httpResponse != null)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        throw new CyraniaException(ReturnValues.ReturnLookups.Unauthorized, wex.Message, wex);
                    }
                    else
                    {
                        throw new CyraniaException(ReturnValues.ReturnLookups.NetworkIssue, wex.Message, wex);
                    }
                }
                else
                {
                    throw new CyraniaException(ReturnValues.ReturnLookups.NetworkIssue, wex.Message, wex);
                }
            }
            catch (Exception ex)
            {
                throw new CyraniaException(ReturnValues.ReturnLookups.NetworkIssue, ex.Message, ex);
            }
        }

        /// <summary>
        /// Fire-and-forget variant. Any status outside 2xx is raised as a WebException here and
        /// then wrapped as NetworkIssue by the handler below, since that WebException carries no
        /// Response.
        /// </summary>
        protected void MakeRequest<TIn>(string uri, string verb, RequestType requestType, TIn input) where TIn : class
        {
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            if (AlwaysUseXml)
            {
                requestType = RequestType.Xml;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url + uri);
                request.AutomaticDecompression = DecompressionMethods.GZip;
                request.Method = verb;

                using (HttpWebResponse response = SubmitRequest(input, requestType, request))
                {
                    // A status outside 200 to 299 is turned into a WebException.
                    if ((int)response.StatusCode < 200 || (int)response.StatusCode > 299)
                    {
                        throw new WebException("Error number:" + response.StatusCode);
                    }
                }
            }
            catch (WebException wex)
            {
                using HttpWebResponse httpResponse = (wex.Response as HttpWebResponse);
                if (httpResponse != null)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        throw new CyraniaException(ReturnValues.ReturnLookups.Unauthorized, wex.Message, wex);
                    }
                    else
                    {
                        throw new CyraniaException(ReturnValues.ReturnLookups.NetworkIssue, wex.Message, wex);
                    }
                }
                else
                {
                    throw new CyraniaException(ReturnValues.ReturnLookups.NetworkIssue, wex.Message, wex);
                }
            }
            catch (Exception ex)
            {
                throw new CyraniaException(ReturnValues.ReturnLookups.NetworkIssue, ex.Message, ex);
            }
        }

        /// <summary>
        /// Adds the auth, device and location headers, writes the body if there is one, and returns
        /// the response. A non-WebException is written to the console and rethrown, so the callers
        /// wrap the real cause.
        /// </summary>
        private HttpWebResponse SubmitRequest(object value, RequestType requestType, HttpWebRequest request)
        {
            try
            {
                // Basic auth is added to every request. For example, Username "u" and Password "p"
                // produce "Basic dTpw".
                request.Headers.Add("Authorization", AuthHeader());

                request.Headers.Add("Device", ApiHelper.DeviceId);
                request.Headers.Add("DeviceType", ApiHelper.DeviceType);
                request.Headers.Add("MemberId", ApiHelper.MemberId);
                request.Headers.Add("MobileId", ApiHelper.MobileId);
                request.Headers.Add("Token", ApiHelper.Token);
                // Coordinates use the invariant culture, so "47.5" is sent whatever the device culture.
                request.Headers.Add("Lat", Convert.ToString(ApiHelper.GeoCoordinatesLatitude, System.Globalization.CultureInfo.InvariantCulture));
                request.Headers.Add("Long", Convert.ToString(ApiHelper.GeoCoordinatesLongitude, System.Globalization.CultureInfo.InvariantCulture));
                // The site skin id goes as a header as well as in the service parameters.
                request.Headers.Add("SiteSkinId", ApiHelper.SiteSkinId.ToString());

                // Extra headers are added after the fixed headers, in list order.
                foreach (var additionalHeader in Credentials.AdditionalHeaders)
                {
                    request.Headers.Add(additionalHeader.Key, additionalHeader.Value);
                }

                // A null body sends zero length, so a GET carries no content.
                if (value != null)
                {
                    // The content type is chosen before serialization, so a Raw request with a
                    // body fails here before any bytes are built.
                    switch (requestType)
                    {
                        case RequestType.Xml:
                            request.ContentType = "text/Xml";
                            break;
                        case RequestType.Json:
                            request.ContentType = "application/json";
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("requestType");
                    }

                    byte[] data = null;
                    // A custom serializer takes precedence over the built-in serializers whatever
                    // the request type.
                    if (CustomSerializer != null)
                    {
                        Console.WriteLine("Using the custom serializer of type: " + CustomSerializer.GetType());
                        data = CustomSerializer.Serialize(value);
                    }
                    else
                    {
                        Console.WriteLine("Using the built in Serializers");
                        //Default Serialization Types if no other custom serializer was set
                        switch (requestType)
                        {
                            case RequestType.Xml:
                                data = DataContractSerialize(value);
                                break;
                            case RequestType.Json:
                                data = JsonSerialize(value);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException("requestType");
                        }
                    }

                    // The length must be set before GetRequestStream, because HttpWebRequest
                    // rejects a change to ContentLength once the stream is open.
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                else
                {
                    request.ContentLength = 0;
                }

                // HttpWebRequest.GetResponse throws a WebException for error statuses. That
                // exception reaches the MakeRequest handlers, which inspect its Response.
                return (HttpWebResponse) request.GetResponse();
            }
            catch( WebException ex )
            {
                throw ex;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }

            return null;
        }

        /// <summary>
        /// Turns the response stream into TOut using the same request type the call was made with.
        /// </summary>
        private TOut GetResponseObject<TOut>(Stream stream, RequestType requestType) where TOut : class
        {
            //If a custom Serializer is present and we are not in Raw Mode then use the custom serializer
            if (CustomSerializer != null && requestType != RequestType.Raw)
            {
                return CustomSerializer.Deserialize<TOut>(stream);
            }
            else
            {
                //Otherwise just use the serializer for the request type
                switch (requestType)
                {
                    case RequestType.Xml:
                        return DataContractDeserialize<TOut>(stream);
                    case RequestType.Json:
                        return JsonDeserialize<TOut>(stream);
                    case RequestType.Raw:
                        // Reads in 2048-byte chunks until Read returns 0. For example, a 5000-byte
                        // body might arrive as 2048, 2048 and 904 bytes, then 0 ends the loop.
                        List<byte> data = new List<byte>();
                        using (stream)
                        {
                            byte[] bytes = new byte[2048];
                            int returnedSize = 0;

                            do
                            {
                                bytes = new byte[2048];
                                returnedSize = stream.Read(bytes, 0, bytes.Length);
                                data.AddRange(bytes.Take(returnedSize));
                            }
                            while (returnedSize > 0);
                        }
                        // The "as" cast yields the bytes only when TOut is byte[]. For any other
                        // TOut it gives null.
                        return data.ToArray() as TOut;
                    default:
                        throw new ArgumentOutOfRangeException("requestType");
                }
            }
        }

        /// <summary>
        /// Serializes value under its runtime type.
        /// </summary>
        protected byte[] DataContractSerialize(object value)
        {
            DataContractSerializer serializer = new DataContractSerializer(value.GetType());
            MemoryStream stream = new MemoryStream();
            // The writer is disposed before ToArray, so any XML it buffered has been flushed into
            // the stream.
            using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateTextWriter(stream))
            {
                serializer.WriteObject(writer, value);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// Deserializes into typeof(T). The "as" cast gives null if the data yields some other
        /// type.
        /// </summary>
        protected T DataContractDeserialize<T>(Stream value) where T : class
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));

            object o = serializer.ReadObject(value);

            return o as T;
        }

        protected byte[] JsonSerialize(object value)
        {
            return null;
        }

        protected T JsonDeserialize<T>(Stream value) where T : class
        {
            return default(T);
        }

        /// <summary>
        /// Encodes "Username:Password" as ASCII and then Base64. A null name or password formats as
        /// an empty string.
        /// </summary>
        protected string AuthHeader()
        {
            string authHeader = "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}:{1}", Credentials.Username, Credentials.Password)));
            return authHeader;
        }
        #endregion Methods
    }
}
