/*
 * Wraps the calls a mobile app makes to two HTTPS JSON services: a registration service reached
 * through ConnectedRegWebSvcUrl, and a WFM service reached through WfmWebSvcUrl or a URL passed
 * in. Most methods build an HttpWebRequest, attach the client certificate held in a field at that
 * moment, POST a JSON body made from an anonymous object, read the whole response as text, and
 * turn an envelope with Success and Results into a return value. An empty collection, false, null
 * or String.Empty stands for failure. The instance holds shared state. The constructor loads the
 * registration certificate from bundled files, and a successful AuthenticateUser or
 * AuthenticateRegByDomain rewrites WfmWebSvcUrl and the WFM certificates, so the WFM methods use
 * whatever the last sign-in left. Most methods catch exceptions and only write them to the
 * console, so callers see failures as default results rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml;
using SYSATIX.APP.ME.Helpers;
using SYSATIX.APP.ME.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(SYSATIX.APP.ME.Shared.MEClient))]
namespace SYSATIX.APP.ME.Shared
{
    //A facade for a basic HTTP client. Added for Testabilty, no real logic here should ever exist
    public class MEClient : IMEClient
    {
        /// <summary>
        /// A public parameterless constructor lets the assembly-level Xamarin.Forms Dependency
        /// registration create the instance. The URLs and timeout are copied from Settings once,
        /// here, so a later change in Settings does not reach an existing instance until these
        /// properties are assigned again.
        /// </summary>
        public MEClient()
        {
            // Both registration URLs are kept as candidates. The registration methods below build
            // their request URLs only from ConnectedRegWebSvcUrl, so a caller switching endpoints
            // copies one of these into that property.
            RegWebSvcUrl1 = Settings.RegWebSvcUrl1;
            RegWebSvcUrl2 = Settings.RegWebSvcUrl2;
            // The first registration URL is the initial connected endpoint. Other code may switch
            // ConnectedRegWebSvcUrl to RegWebSvcUrl2, and every registration call reads it at
            // request time.
            ConnectedRegWebSvcUrl = Settings.RegWebSvcUrl1;

            // Assigning through the property rather than the field makes the setter load the
            // certificate as well. The relative path is resolved by File.Exists against the
            // process's current directory, so the slot stays empty if the bundled file is not
            // found there.
            RegWebSvcCert1Path = "Certs/au.com.bralalin.me.p12";
            // Slot 2 is loaded now, but the active registration certificate only changes when
            // CurrentRegWebSvcCertPath is assigned.
            RegWebSvcCert2Path = "Certs/au.com.bralalin.me2.p12";

            // Setting this through the property loads the certificate only if the bundled file
            // exists. Otherwise the empty placeholder certificate stays active.
            CurrentRegWebSvcCertPath = RegWebSvcCert1Path;
            // Settings.Timeout is held in seconds, while HttpWebRequest.Timeout takes
            // milliseconds. For example, 30 becomes 30000.
            Timeout = Settings.Timeout * 1000;
        }

        public string CurrentRegWebSvcCertPath
        {
            // Returns the last path that existed when it was assigned. The value is null until
            // then, and it is unchanged when RegWebSvcCertBytes loads a certificate from memory.
            get { return currentRegWebSvcCertPath; }
            // A path that does not exist is silently ignored. Both the stored path and the loaded
            // certificate keep their previous values, so the getter can return null while a
            // certificate from an earlier path is still in use.
            set
            {
                // File.Exists returns false for a null or empty string, so assigning either of
                // them is ignored in the same way as a missing file.
                if (File.Exists(value))
                {
                    // The path is stored before the certificate is parsed. If the file is corrupt
                    // or the password does not match, the next line throws out of the setter, and
                    // the path field then names a file whose certificate was never loaded.
                    currentRegWebSvcCertPath = value;
                    // Loads the password-protected PKCS#12 file into a new X509Certificate2
                    // instance. Requests created after this point attach the new instance, while
                    // requests already built keep the one they were given.
                    currentRegWebSvcCert = new X509Certificate2(value, "CERTIFICATE_PASSWORD");
                }
            }
        }
        /// <summary>
        /// Fills registration slot 1 from a file. Loading it does not change the active
        /// registration certificate, which only CurrentRegWebSvcCertPath and RegWebSvcCertBytes
        /// replace.
        /// </summary>
        public string RegWebSvcCert1Path
        {
            get { return regWebSvcCert1Path; }
            set
            {
                // A missing file leaves both the stored path and slot 1 unchanged, so the getter
                // keeps returning the previous path.
                if (File.Exists(value))
                {
                    regWebSvcCert1Path = value;
                    // The path field has already been updated when this constructor runs, so a
                    // failed parse leaves the new path paired with the old slot 1 certificate.
                    regWebSvcCert1 = new X509Certificate2(value, "CERTIFICATE_PASSWORD");
                }
            }
        }
        /// <summary>
        /// This setter is write-only. The same PKCS#12 bytes are loaded twice, into registration
        /// slot 1 and the active registration certificate, so each field holds its own
        /// X509Certificate2 instance.
        /// </summary>
        public byte[] RegWebSvcCertBytes
        {
            // Loads from memory instead of a file. The two constructors run one after the other,
            // so if the bytes cannot be parsed, the first one throws and neither field changes.
            set
            {
                // Slot 1 is replaced first. If the second parse were to fail after this one
                // succeeded, slot 1 would hold the new certificate while the active one stayed
                // old.
                regWebSvcCert1 = new X509Certificate2(value, "CERTIFICATE_PASSWORD");

                // The path fields are not touched. After this setter CurrentRegWebSvcCertPath can
                // still name a file other than the certificate in use.
                currentRegWebSvcCert = new X509Certificate2(value, "CERTIFICATE_PASSWORD");

            }
        }
        /// <summary>
        /// Fills registration slot 2. To make it active, the same path is assigned to
        /// CurrentRegWebSvcCertPath, which loads its own instance from the file.
        /// </summary>
        public string RegWebSvcCert2Path
        {
            get { return regWebSvcCert2Path; }
            set
            {
                if (File.Exists(value))
                {
                    regWebSvcCert2Path = value;
                    // As with slot 1, the path is stored before parsing, so a parse failure leaves
                    // the new path next to the previous certificate.
                    regWebSvcCert2 = new X509Certificate2(value, "CERTIFICATE_PASSWORD");
                }
            }
        }

        /// <summary>
        /// Loads the active WFM certificate from a file. A later successful sign-in replaces
        /// currentWfmWebSvcCert with a certificate decoded from the server response without
        /// touching this path, so the getter can name a file that is no longer in use.
        /// </summary>
        public string CurrentWfmWebSvcCertPath
        {
            get { return currentWfmWebSvcCertPath; }
            set
            {
                if (File.Exists(value))
                {
                    currentWfmWebSvcCertPath = value;
                    // The certificate loaded here is attached to every WFM request created
                    // afterwards, until a sign-in or another assignment replaces it.
                    currentWfmWebSvcCert = new X509Certificate2(value, "CERTIFICATE_PASSWORD");
                }
            }
        }
        /// <summary>
        /// Fills WFM slot 1 from a file without changing the active WFM certificate.
        /// </summary>
        public string WfmWebSvcCert1Path
        {
            get { return wfmWebSvcCert1Path; }
            set
            {
                if (File.Exists(value))
                {
                    wfmWebSvcCert1Path = value;
                    // A sign-in that returns CustomerCertificate1 overwrites this slot with the
                    // decoded certificate. The path field then no longer matches the slot.
                    wfmWebSvcCert1 = new X509Certificate2(value, "CERTIFICATE_PASSWORD");
                }
            }
        }
        /// <summary>
        /// Fills WFM slot 2. Sign-in overwrites it when CustomerCertificate2 is present, and
        /// neither route makes slot 2 the active certificate.
        /// </summary>
        public string WfmWebSvcCert2Path
        {
            get { return wfmWebSvcCert2Path; }
            set
            {
                if (File.Exists(value))
                {
                    wfmWebSvcCert2Path = value;
                    // A wrong password or corrupt file throws out of the setter after the path
                    // field has already changed.
                    wfmWebSvcCert2 = new X509Certificate2(value, "CERTIFICATE_PASSWORD");
                }
            }
        }


        /// <summary>
        /// Candidate base URL for the registration service. Endpoint paths beginning with "/MUser/"
        /// are appended to whichever URL is copied into ConnectedRegWebSvcUrl.
        /// </summary>
        public String RegWebSvcUrl1 { get; set; }
        /// <summary>
        /// Second candidate registration base URL, read from Settings in the constructor alongside
        /// the first.
        /// </summary>
        public String RegWebSvcUrl2 { get; set; }

        /// <summary>
        /// Base URL for registration, login, logout and password calls. Each endpoint path starts
        /// with "/", so a value ending in "/" would produce a double slash in the request URL.
        /// </summary>
        public String ConnectedRegWebSvcUrl { get; set; }
        /// <summary>
        /// Base URL for every WFM call in this class except WFMWebSvcPing, which takes its URL as
        /// an argument. It is not set in the constructor, so it holds whatever a sign-in or a
        /// caller last assigned. A change affects only requests created afterwards.
        /// </summary>
        public String WfmWebSvcUrl { get; set; }

        /// <summary>
        /// Milliseconds, copied into each request as it is built. HttpWebRequest rejects a negative
        /// timeout other than -1, so such a value makes each call throw inside its try and return
        /// its default result. A zero setting gives a zero-millisecond timeout.
        /// </summary>
        public int Timeout { get; set; }


        /// <summary>
        /// Null until an existing file path is assigned through CurrentRegWebSvcCertPath.
        /// </summary>
        private string currentRegWebSvcCertPath;
        /// <summary>
        /// Null until RegWebSvcCert1Path receives a path that exists.
        /// </summary>
        private string regWebSvcCert1Path;
        /// <summary>
        /// Null until RegWebSvcCert2Path receives a path that exists.
        /// </summary>
        private string regWebSvcCert2Path;
        /// <summary>
        /// Every certificate field starts as an empty X509Certificate2 rather than null. This lets
        /// ClientCertificates.Add run before any real certificate has been loaded, though the
        /// request is then sent without a usable client certificate.
        /// </summary>
        private X509Certificate2 currentRegWebSvcCert = new X509Certificate2();
        /// <summary>
        /// Registration slot 1. Only RegWebSvcCert1Path and RegWebSvcCertBytes write it, and no
        /// request attaches it directly.
        /// </summary>
        private X509Certificate2 regWebSvcCert1 = new X509Certificate2();
        /// <summary>
        /// Registration slot 2. Only RegWebSvcCert2Path writes it.
        /// </summary>
        private X509Certificate2 regWebSvcCert2 = new X509Certificate2();
        /// <summary>
        /// Null until CurrentWfmWebSvcCertPath receives an existing path. Sign-in never updates it.
        /// </summary>
        private string currentWfmWebSvcCertPath;
        /// <summary>
        /// Path of the file last loaded into WFM slot 1, if any. Sign-in overwrites the slot but
        /// not this path.
        /// </summary>
        private string wfmWebSvcCert1Path;
        /// <summary>
        /// Path of the file last loaded into WFM slot 2, if any.
        /// </summary>
        private string wfmWebSvcCert2Path;
        /// <summary>
        /// Replaced by the customer certificate 1 after a successful sign-in. All WFM requests
        /// attach this field as it stands when each request is built.
        /// </summary>
        private X509Certificate2 currentWfmWebSvcCert = new X509Certificate2();
        /// <summary>
        /// WFM slot 1. After a sign-in that returns CustomerCertificate1, it is the same object as
        /// currentWfmWebSvcCert rather than a separate copy.
        /// </summary>
        private X509Certificate2 wfmWebSvcCert1 = new X509Certificate2();
        /// <summary>
        /// WFM slot 2. It is filled from CustomerCertificate2 at sign-in or from
        /// WfmWebSvcCert2Path.
        /// </summary>
        private X509Certificate2 wfmWebSvcCert2 = new X509Certificate2();

        #region ScheduleRequests

        /// <summary>
        /// Submits a general segment add request for one employee over a nominal date range. Dates
        /// are sent as yyyy-MM-dd, so any time-of-day component is dropped. Returns "Saved",
        /// "Error", "Error: " followed by the server's Description text, or String.Empty when the
        /// outcome cannot be classified or the call threw.
        /// </summary>
        public async Task<String> ScheduleGeneralSegmentAddRequest(int databaseID, Decimal empSk, DateTime startNomDate, DateTime stopNomDate, Decimal segSk, String memo)
        {
            // Starts empty, so an exception before any branch runs, or an envelope that matches no
            // rule, returns String.Empty rather than "Saved" or "Error".
            String result = String.Empty;

            try
            {
                // The URL is built by plain string concatenation. WfmWebSvcUrl must already be an
                // absolute URL with no trailing slash, normally the customer URL stored at
                // sign-in.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/GeneralSegmentAddRequest"));
                httpWebRequest.Method = "POST";
                // The certificate object is read from the field now, so a sign-in that finishes
                // after this line does not change the certificate used by this request.
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                // Applies the instance-wide timeout in milliseconds to this request.
                httpWebRequest.Timeout = Timeout;
                // GetRequestStream is synchronous. The connection and the body upload happen on
                // the caller's thread before the method reaches its first await.
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    // StreamWriter over a stream writes UTF-8 without a byte order mark by
                    // default, which matches the "application/json" content type set above.
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Anonymous member names become the JSON keys exactly as written, so empSK
                        // and segSK keep that casing on the wire. Renaming a member changes the
                        // request the service receives.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            empSK = empSk,
                            startNomDate = startNomDate.ToString("yyyy-MM-dd"),
                            stopNomDate = stopNomDate.ToString("yyyy-MM-dd"),
                            segSK = segSk,
                            memo = memo
                        };
                        // Json.NET serializes the anonymous object to a single compact JSON
                        // string. The memo is escaped as a JSON string, so quotes or newlines in
                        // it do not break the body.
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        // Flushing and then closing the writer also closes the request stream. The
                        // body must be complete before the response is requested.
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                // An error status code makes GetResponseAsync throw a WebException, which the
                // catch below logs. ConfigureAwait(false) lets the rest of the method continue on
                // a thread-pool thread instead of the caller's context.
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    // StreamReader detects a byte order mark and otherwise reads the body as
                    // UTF-8.
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        // ReadToEnd blocks the continuation thread until the whole body has
                        // arrived, so the body is parsed as one string.
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // Deserializes the envelope. A body that is the JSON literal null
                            // gives a null object, and the next line throws into the catch.
                            var segmentAddResult = JsonConvert.DeserializeObject<SegmentAddResult>(responseString);
                            // When the service reports Success but Results contains neither
                            // "Error" nor "Saved", result stays String.Empty. Callers get an empty
                            // string rather than "Saved" or "Error".
                            if (segmentAddResult.Success)
                            {
                                // Results is scanned as plain text here, not as structured JSON.
                                // The XML handling below relies on it carrying a Description
                                // element.
                                var segAddResult = segmentAddResult.Results;
                                // Contains is an ordinal, case-sensitive search, so a lower-case
                                // "error" does not match. "Error" is tested before "Saved", so
                                // text that contains both counts as an error.
                                if (segAddResult.Contains("Error"))
                                {
                                    // The prefix is set before the description is extracted, so a
                                    // failed extraction still returns "Error: ". For example,
                                    // Results that contains "Error" but no "<Description" gives
                                    // startIndex -1 and count -1 - (-1) + 14 = 14, and
                                    // Substring(-1, 14) throws into the catch.
                                    result = "Error: ";
                                    // IndexOf matches "<Description" without the closing bracket,
                                    // so an opening tag that carries attributes is still found.
                                    var startIndex = segAddResult.IndexOf("<Description"); //Starting index of Description element
                                    // "</Description>" is 14 characters, so adding 14 makes the
                                    // substring end just after the closing tag. For example, if
                                    // "<Description" starts at index 10 and "</Description>"
                                    // starts at index 40, count is 40 - 10 + 14 = 44, which covers
                                    // indices 10 to 53. The element can then be loaded as a
                                    // standalone XML document.
                                    var count = segAddResult.IndexOf("</Description>") - startIndex + 14; // Gets the length of Description element then add 14 for count    
                                    // Substring throws when either tag is missing or the closing
                                    // tag comes before the opening one, because the start or
                                    // length is then out of range. In both cases the catch leaves
                                    // "Error: ".
                                    var descriptionXml = segAddResult.Substring(startIndex, count);

                                    XmlDocument xmldoc = new XmlDocument();
                                    // LoadXml needs the extracted fragment to be well-formed on
                                    // its own. A parse failure throws into the catch with result
                                    // still "Error: ".
                                    xmldoc.LoadXml(descriptionXml);

                                    // Only the first Description element is used. The method
                                    // returns from inside the loop, so any later descriptions are
                                    // ignored.
                                    foreach (XmlNode error in xmldoc.GetElementsByTagName("Description"))
                                    {
                                        // InnerText joins the text of all child nodes, so any
                                        // markup inside Description is flattened to plain text.
                                        var errorDescription = error.InnerText;
                                        result = "Error: " + errorDescription;
                                        // Returning from inside the using blocks still disposes
                                        // the reader and the response.
                                        return result;
                                    }
                                }
                                else if (segAddResult.Contains("Saved"))
                                {
                                    // Only reached when Results has no "Error" text. Text that
                                    // contains neither word leaves result empty.
                                    result = "Saved";
                                }
                            }
                            else
                            {
                                // A failed response that has no "Error" text collapses to the bare
                                // string "Error" with no description.
                                if (segmentAddResult.Results.Contains("Error"))
                                {
                                    // For an envelope with Success false, the same Description
                                    // extraction is repeated with the same "Error: " fallback if
                                    // Substring or LoadXml throws.
                                    result = "Error: ";
                                    var startIndex = segmentAddResult.Results.IndexOf("<Description"); //Starting index of Description element
                                    var count = segmentAddResult.Results.IndexOf("</Description>") - startIndex + 14; // Gets the length of Description element then add 14 for count    
                                    var descriptionXml = segmentAddResult.Results.Substring(startIndex, count);

                                    XmlDocument xmldoc = new XmlDocument();
                                    xmldoc.LoadXml(descriptionXml);

                                    // As in the success branch, only the first Description element
                                    // is used because the loop returns at once.
                                    foreach (XmlNode error in xmldoc.GetElementsByTagName("Description"))
                                    {
                                        var errorDescription = error.InnerText;
                                        result = "Error: " + errorDescription;
                                        return result;
                                    }
                                }
                                else
                                {
                                    // Failure text without "Error" gives no detail. The caller
                                    // cannot tell this case apart from an "Error" whose
                                    // description is empty other than by the missing colon.
                                    result = "Error";
                                }
                            }
                        }
                        else
                        {
                            // An empty response body counts as a successful save, the same as an
                            // explicit "Saved".
                            result = "Saved";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including network, timeout, JSON or XML errors, is only logged,
                // and the method returns whatever result held at that moment. Usually that is
                // String.Empty, or "Error: " if the failure happened after that prefix was set.
                Console.WriteLine("WebAPICalls ScheduleGeneralSegmentAddRequest Error: " + ex.ToString());
            }

            // Possible values are "Saved", "Error", "Error: " with or without a description, or
            // String.Empty.
            return result;
        }


        /// <summary>
        /// Gets a Dictionary of Nominal Date (key) / SegmentSummary (Object) which contains JSON encoded RequestStatus object
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="empSk"></param>
        /// <param name="fromNomDate"></param>
        /// <param name="toNomDate"></param>
        /// <returns></returns>
        public async Task<Dictionary<DateTime, SegmentSummary>> ScheduleSegmentSummary(int databaseID, Decimal empSk, DateTime fromNomDate, DateTime toNomDate)
        {
            // Keyed by nominal date. DateTime equality compares ticks and ignores Kind, so two
            // rows whose dates differ only in Kind count as the same key.
            Dictionary<DateTime, SegmentSummary> segmentSummaryDict = new Dictionary<DateTime, SegmentSummary>();
            // Stays empty unless the envelope reports success, so the loop below then adds
            // nothing.
            List<SegmentSummary> segmentSummaryList = new List<SegmentSummary>();

            try
            {
                // Same request setup as the other WFM calls: the WFM base URL, the current WFM
                // certificate and the shared timeout.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/segmentsummary"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Unlike most date arguments here, these are sent in round-trip "o" format
                        // with time and fractional seconds. A Local value adds the local offset, a
                        // Utc value adds "Z", and an Unspecified value carries no zone marker, so
                        // the server may read them differently.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            empSK = empSk,
                            fromNomDate = fromNomDate.ToString("o"),
                            toNomDate = toNomDate.ToString("o")
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                // Error statuses throw a WebException here and end in the catch, which returns the
                // still-empty dictionary.
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // Deserializes the SegmentSummaryResult envelope. A null envelope
                            // throws on the Success check below.
                            var segmentSummaryResult = JsonConvert.DeserializeObject<SegmentSummaryResult>(responseString);

                            // When Success is false, the list stays empty and the loop below adds
                            // nothing.
                            if (segmentSummaryResult.Success)
                            {
                                // The envelope's own list is used, not a copy. If Results were
                                // null, the foreach would throw and the catch would return the
                                // dictionary empty.
                                segmentSummaryList = segmentSummaryResult.Results;
                            }
                            foreach (var segmentSummary in segmentSummaryList)
                            {
                                // Days without both an earliest start and a latest stop are left
                                // out, so a missing key means no scheduled span for that date.
                                // When the server returns several rows for the same nominal date,
                                // the first one wins.
                                if (!string.IsNullOrEmpty(segmentSummary.earliestStart) && !string.IsNullOrEmpty(segmentSummary.latestStop) && !segmentSummaryDict.ContainsKey(segmentSummary.nominalDate))
                                {
                                    // Add is safe here because ContainsKey was checked in the same
                                    // condition, so a repeated nominal date never throws.
                                    segmentSummaryDict.Add(segmentSummary.nominalDate, segmentSummary);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. Any entries already added before the failure stay in
                // the returned dictionary.
                Console.WriteLine("WebAPICalls ScheduleSegmentSummary Error: " + ex.ToString());
            }
            // The dictionary is never null. A day appears in it only if its row had both an
            // earliest start and a latest stop.
            return segmentSummaryDict;
        }

        /// <summary>
        /// Gets a List of Schedule Segments
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="empSk"></param>
        /// <param name="fromNomDate"></param>
        /// <param name="toNomDate"></param>
        /// <returns></returns>

        public async Task<List<SegmentSummary>> ScheduleSegmentSummaryFiltered(int databaseID, Decimal empSk, DateTime fromNomDate, DateTime toNomDate)
        {
            // Returned unchanged when the call fails or the envelope reports failure, so callers
            // always receive a list object unless the envelope's Results itself is null.
            List<SegmentSummary> segmentSummaryList = new List<SegmentSummary>();

            try
            {
                // Endpoint for the filtered summary. The request shape matches
                // ScheduleSegmentSummary, apart from the date format below.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/segmentsummaryfiltered"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Dates go as yyyy-MM-dd here, not round-trip as in
                        // ScheduleSegmentSummary, so any time of day in the arguments is dropped
                        // before sending.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            empSK = empSk,
                            fromNomDate = fromNomDate.ToString("yyyy-MM-dd"),
                            toNomDate = toNomDate.ToString("yyyy-MM-dd")
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // The same SegmentSummaryResult envelope as the unfiltered call is
                            // reused for this endpoint.
                            SegmentSummaryResult segmentSummaryResult = JsonConvert.DeserializeObject<SegmentSummaryResult>(responseString);

                            // When Success is false the list stays empty. Unlike
                            // ScheduleSegmentSummary, no filtering or de-duplication is done.
                            if (segmentSummaryResult.Success)
                            {
                                // The deserialized list is handed back directly. Rows without a
                                // start or stop, and repeated dates, are kept exactly as the
                                // service sent them.
                                segmentSummaryList = segmentSummaryResult.Results;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Network, timeout, HTTP status and JSON errors all end here and leave the empty
                // list.
                Console.WriteLine("WebAPICalls ScheduleSegmentSummaryFiltered Error: " + ex.ToString());
            }
            return segmentSummaryList;
        }

        #endregion

        #region Trade Requests
        /// <summary>
        /// Submits a Request to WebService to create a TradeRequest for a full day
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="sourceEmployeeSK"></param>
        /// <param name="targetEmployeeSK"></param>
        /// <param name="nominalDate"></param>
        /// <param name="memo"></param>
        /// <returns></returns>
        public async Task<String> TradeCreateFullDayTradeRequest(int databaseID, Decimal sourceEmployeeSK, Decimal targetEmployeeSK, DateTime nominalDate, String memo)
        {
            // Starts empty, so an empty response body or a caught exception returns String.Empty,
            // distinct from "OK" and "Error".
            String result = String.Empty;

            try
            {
                // Full-day trade creation on the WFM service, using the certificate and URL left
                // by sign-in.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MTrade/createfulldaytraderequest"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Both employees are identified by decimal keys. The nominal date is sent
                        // as yyyy-MM-dd, so its time part is dropped.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            sourceEmployeeSK = sourceEmployeeSK,
                            targetEmployeeSK = targetEmployeeSK,
                            nominalDate = nominalDate.ToString("yyyy-MM-dd"),
                            memo = memo
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        // The body is read in full before it is logged and parsed.
                        string responseString = streamReader.ReadToEnd();
                        // The raw response is written to the console before parsing.
                        Console.WriteLine("trade full day: " + responseString);
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // TradeRequestResult is only checked for Success here. Its Results
                            // text is not examined, unlike in PostWFOCreateTrade.
                            var results = JsonConvert.DeserializeObject<TradeRequestResult>(responseString);
                            if (results.Success)
                            {
                                // This method reports "OK", whereas the segment methods report
                                // "Saved". Callers must compare against the right string.
                                result = "OK";
                            }
                            else
                            {
                                // No server message is kept, so the caller gets the bare "Error"
                                // for any failed envelope.
                                result = "Error";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A thrown exception leaves String.Empty, which callers can tell apart from
                // "Error" returned for an explicit failure.
                Console.WriteLine("WebAPICalls TradeCreateFullDayTradeRequest Error: " + ex.ToString());
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Signs in against the currently connected registration URL. On success it reconfigures
        /// the WFM base URL and client certificate from the returned UserDetail, so the WFM calls
        /// only reach the customer service after this or AuthenticateRegByDomain has run. Any
        /// failure before parsing returns null.
        /// </summary>
        public async Task<UserDetail> AuthenticateUser(string username, string password, String deviceToken, String deviceIdentifier, String deviceModel, String mobilePlatform, String osVersion)
        {
            // Remains null when the request fails, the body is empty, or the Results token cannot
            // be read as a UserDetail.
            UserDetail user = null;

            try
            {
                // Uses the registration endpoint currently selected. Switching
                // ConnectedRegWebSvcUrl before calling is how the second registration service is
                // reached.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(ConnectedRegWebSvcUrl + "/MUser/AuthenticateWithDeviceDetails"));
                httpWebRequest.Method = "POST";
                // Registration calls attach the registration certificate, not the WFM one, because
                // the customer WFM certificate is only known after this sign-in succeeds.
                httpWebRequest.ClientCertificates.Add(currentRegWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The credentials and device details go in the JSON body exactly as
                        // supplied, and the key names are fixed by the anonymous member names.
                        var requestArgs = new
                        {
                            username = username,
                            password = password,
                            deviceToken = deviceToken,
                            deviceIdentifier = deviceIdentifier,
                            deviceModel = deviceModel,
                            mobilePlatform = mobilePlatform,
                            osVersion = osVersion
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                // ConfigureAwait(false) means the WFM URL and certificate fields below are written
                // from a thread-pool thread. Readers on other threads see them only after this
                // method has run past that point.
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // JObject.Parse throws on a body that is not a JSON object, such as an
                            // array or plain text. The catch below then leaves user null.
                            var jobject = JObject.Parse(responseString);
                            // A response with no "Results" token makes SelectToken return null and
                            // ToString throw. That lands in the catch, so the method returns null.
                            user = JsonConvert.DeserializeObject<UserDetail>(jobject.SelectToken("Results").ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //ignored returns null
            }
            // Reconfiguration happens after the try, so it runs only for a parsed user. A null
            // CustomerURL1 makes EndsWith throw to the caller rather than returning null.
            if (user != null)
            {
                // The customer URL is adopted only when it does not end in "/". Every endpoint
                // path appended later starts with "/", so a trailing slash would yield "//". When
                // it does end in "/", WfmWebSvcUrl keeps its previous value, which may be null on
                // a fresh instance.
                if (!user.CustomerURL1.EndsWith("/")) WfmWebSvcUrl = user.CustomerURL1;
                // A missing or empty certificate string leaves the current WFM certificate in
                // place. Later WFM calls then keep using whatever was loaded before.
                if (!String.IsNullOrEmpty(user.CustomerCertificate1))
                {
                    // The customer certificate arrives base64-encoded with its own password.
                    // Certificate 1 becomes both the active WFM certificate and slot 1. This block
                    // runs outside the try, so bad base64 or a wrong password throws to the caller
                    // instead of returning null.
                    X509Certificate2 customerCert1 = new X509Certificate2(Convert.FromBase64String(user.CustomerCertificate1), user.CustomerCertificatePassword1);
                    // The same instance is placed in both fields, so slot 1 and the active WFM
                    // certificate are one object until one of them is reassigned.
                    currentWfmWebSvcCert = customerCert1;
                    wfmWebSvcCert1 = customerCert1;
                }
                // Certificate 2 is only stored in slot 2. It does not become the active
                // certificate here.
                if (!String.IsNullOrEmpty(user.CustomerCertificate2))
                {
                    // Decoded with its own password field. Bad base64 or a wrong password throws
                    // to the caller after certificate 1 may already have been installed.
                    X509Certificate2 customerCert2 = new X509Certificate2(Convert.FromBase64String(user.CustomerCertificate2), user.CustomerCertificatePassword2);
                    wfmWebSvcCert2 = customerCert2;
                }
            }
            // Returns the user even when CustomerURL1 ended in "/" and the WFM URL was therefore
            // left unchanged.
            return user;
        }

        /// <summary>
        /// Registers a device for a user with the registration service. It returns true only when
        /// the Results token reads "True".
        /// </summary>
        public async Task<Boolean> RegisterUserDevice(String username, String deviceId, String mobilePlatform)
        {
            // False is the result for any failure, including an empty body.
            Boolean didSubmit = false;
            try
            {
                // Reads ConnectedRegWebSvcUrl at call time, so a switch made between sign-in and
                // registration takes effect here.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(ConnectedRegWebSvcUrl + "/MUser/RegisterUserDevice"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentRegWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Only the user, the device identifier and the platform are sent. No
                        // password or certificate data travels in the body.
                        var requestArgs = new
                        {
                            username = username,
                            deviceId = deviceId,
                            mobilePlatform = mobilePlatform
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // A body that is not a JSON object throws in Parse and returns false
                            // through the catch.
                            var jobject = JObject.Parse(responseString);
                            // Json.NET renders a boolean token as "True", so this only matches a
                            // JSON true or the exact string "True". A response with no Results
                            // throws and gives false.
                            didSubmit = (jobject.SelectToken("Results").ToString() == "True");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. A false result does not tell the caller whether the
                // server refused or the call failed.
                Console.WriteLine("WebAPICalls RegisterUserDevice Error: " + ex.ToString());
            }

            return didSubmit;
        }

        /// <summary>
        /// Registers a domain user's device. It differs from RegisterUserDevice only in its
        /// endpoint and the extra alias key in the body.
        /// </summary>
        public async Task<Boolean> RegisterUserDeviceByDomain(string username, string deviceId, string mobilePlatform, string alias)
        {
            Boolean didSubmit = false;
            try
            {
                // Domain users register through a separate endpoint on the same registration
                // service and certificate.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(ConnectedRegWebSvcUrl + "/MUser/RegisterWFOUserDevice"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentRegWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The alias travels next to the standard device fields, and its key name
                        // is fixed by the member name.
                        var requestArgs = new
                        {
                            username = username,
                            deviceId = deviceId,
                            mobilePlatform = mobilePlatform,
                            alias = alias
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            var jobject = JObject.Parse(responseString);
                            // The same "True" rule as RegisterUserDevice, sent to the domain-user
                            // endpoint with the alias.
                            didSubmit = (jobject.SelectToken("Results").ToString() == "True");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("WebAPICalls RegisterUserDeviceByDomain Error: " + ex.ToString());
            }

            // False covers a refusal, an empty body, a missing Results token and any thrown
            // exception.
            return didSubmit;
        }

        /// <summary>
        /// Returns true only when the ping body deserializes to a PingResult with Success set. The
        /// certificate attached is always the current registration certificate, independent of
        /// certPath.
        /// </summary>
        public async Task<bool> RegistrationWebSvcPing(string url, string certPath)
        {
            // Any failure, including a non-success envelope, leaves this false.
            bool pingSuccess = false;
            try
            {
                // The base URL comes from the argument rather than ConnectedRegWebSvcUrl, so a
                // candidate endpoint can be probed before it is adopted.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url + "/MUser/ping"));
                httpWebRequest.Method = "POST";
                // The certificate attached is the one held when the ping runs. Changing
                // CurrentRegWebSvcCertPath first is how a different certificate would take effect.
                httpWebRequest.ClientCertificates.Add(currentRegWebSvcCert);

                httpWebRequest.ContentType = "application/json";
                // No body is written, so ContentLength is set to 0 explicitly. The POST can then
                // be sent without opening a request stream.
                httpWebRequest.ContentLength = 0;
                httpWebRequest.Timeout = Timeout;
                // The "as" cast returns null for a non-HTTP response. The next line would then
                // throw, and the catch turns that into a false result.
                using (HttpWebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false) as HttpWebResponse)
                {

                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // A body of the JSON literal null gives a null object, and the check
                            // below turns that into false rather than an exception.
                            PingResult pingResult = JsonConvert.DeserializeObject<PingResult>(responseString);
                            if (pingResult != null)
                            {
                                if (pingResult.Success)
                                {
                                    pingSuccess = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike WFMWebSvcPing, HTTP status codes are not logged separately. The full
                // exception text is written instead.
                Console.WriteLine("WebAPICalls RegistrationWebSvcPing Error: " + ex.ToString());
            }

            return pingSuccess;
        }

        /// <summary>
        /// Pings the WFM service at an explicit URL with the current WFM certificate. This lets a
        /// URL be tested before WfmWebSvcUrl is switched to it.
        /// </summary>
        public async Task<bool> WFMWebSvcPing(string url)
        {
            // Any failure leaves this false, including an HTTP error status or an unreadable body.
            bool pingSuccess = false;
            try
            {
                // The WFM ping lives under the employee controller, not the user controller used
                // by the registration ping.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url + "/MEmployee/ping"));
                httpWebRequest.Method = "POST";
                // Pings with the current WFM certificate, so a service that requires the customer
                // certificate only answers after sign-in or a CurrentWfmWebSvcCertPath assignment.
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                // An empty body is declared before the request is sent, so no request stream is
                // opened, as in the registration ping.
                httpWebRequest.ContentLength = 0;
                // The "as" cast gives null for a non-HTTP response. Reading its stream then
                // throws, which ends in the general catch as false.
                using (HttpWebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false) as HttpWebResponse)
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            PingResult pingResult = JsonConvert.DeserializeObject<PingResult>(responseString);
                            // There is no null check here, unlike the registration ping. A body of
                            // "null" throws, and the catch logs it as a failure.
                            if (pingResult.Success)
                            {
                                pingSuccess = true;
                            }
                        }
                    }
                }
            }
            catch (WebException e)
            {
                // For HTTP errors the status code is logged, and for transport errors such as a
                // timeout or name resolution failure the WebException status is logged. Either way
                // the result is false.
                HttpWebResponse exResponse = e.Response as HttpWebResponse;
                Console.WriteLine("WebAPICalls WFMWebSvcPing Error: " + (exResponse != null ? exResponse.StatusCode.ToString() : e.Status.ToString()));
            }
            catch (Exception ex)
            {
                Console.WriteLine("WebAPICalls WFMWebSvcPing Error: " + ex.ToString());
            }

            return pingSuccess;
        }

        /// <summary>
        /// Logs a user and device out through the registration service. It returns the Results
        /// token as text, or String.Empty on failure.
        /// </summary>
        public async Task<String> LogoutUser(String username, String deviceRegistrationId)
        {
            String result = String.Empty;

            try
            {
                // Uses the currently connected registration URL, so logout goes to whichever
                // registration service is selected at this moment.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(ConnectedRegWebSvcUrl + "/MUser/Logout"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentRegWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The device registration id identifies which device session is ended.
                        var requestArgs = new
                        {
                            username = username,
                            deviceRegistrationId = deviceRegistrationId
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    // The response stream and the reader each get a using block, so both are
                    // disposed even when parsing throws.
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // A body that is not a JSON object throws in Parse, and the result
                                // stays String.Empty.
                                var jobject = JObject.Parse(responseString);
                                // Returns the raw text of Results for the caller to interpret. It
                                // is String.Empty on failure or an empty body.
                                result = jobject.SelectToken("Results").ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log label reads "Logout" rather than the method name.
                Console.WriteLine("WebAPICalls Logout Error: " + ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Domain variant of LogoutUser. It sends the alias to a separate endpoint and returns
        /// Results as text in the same way.
        /// </summary>
        public async Task<String> LogoutUserByDomain(String username, String deviceRegistrationId, string alias)
        {
            String result = String.Empty;

            try
            {
                // Domain users log out through the WFO endpoint of the registration service.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(ConnectedRegWebSvcUrl + "/MUser/LogoutWFOUser"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentRegWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The alias is added to the same two fields that LogoutUser sends.
                        var requestArgs = new
                        {
                            username = username,
                            deviceRegistrationId = deviceRegistrationId,
                            alias = alias
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                var jobject = JObject.Parse(responseString);
                                // Returns Results as text, as LogoutUser does. A missing Results
                                // token throws, gets logged, and leaves String.Empty.
                                result = jobject.SelectToken("Results").ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("WebAPICalls LogoutUserByDomain Error: " + ex.ToString());
            }

            // String.Empty means an empty body, a missing Results token or a caught exception.
            return result;
        }

        /// <summary>
        /// Gets a Dictionary of Nominal Date (key) / Aggregate (Object) which contains JSON encoded AgentProductivity object
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="agentSK"></param>
        /// <param name="fromNomDate"></param>
        /// <param name="toNomDate"></param>
        /// <param name="datePattern"></param>
        /// <param name="languageCI"></param>
        /// <returns></returns>
        public async Task<Dictionary<string, AgentProductivity>> APStatistic(int databaseID, Decimal agentSK, DateTime fromNomDate, DateTime toNomDate, string datePattern, CultureInfo languageCI)
        {
            // Keyed by the nominal date formatted with the caller's pattern and culture, so the
            // keys are display strings rather than dates.
            Dictionary<string, AgentProductivity> apStatisticDict = new Dictionary<string, AgentProductivity>();
            Double totalSchPct = 0.0;

            try
            {
                // Statistics come from the employee controller of the WFM service.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MEmployee/APStatistic"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The agent key travels as agntSK rather than empSK, and the two dates are
                        // sent without a time of day.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            agntSK = agentSK,
                            fromNomDate = fromNomDate.ToString("yyyy-MM-dd"),
                            toNomDate = toNomDate.ToString("yyyy-MM-dd")
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                    // The request body is fully written and closed before this call. The response
                    // is fetched synchronously while still inside the request stream's using
                    // block.
                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        // GetResponse throws a WebException for error status codes, which the
                        // outer catch logs. This check only filters other non-OK successful codes,
                        // which then yield an empty dictionary.
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            using (Stream responseStream = response.GetResponseStream())
                            {
                                using (StreamReader streamReader = new StreamReader(responseStream))
                                {
                                    string responseString = streamReader.ReadToEnd();
                                    if (!string.IsNullOrEmpty(responseString))
                                    {
                                        // Stays empty unless the envelope reports success, so the
                                        // loop adds nothing for a failed envelope.
                                        var apStatisticsList = new List<AgentProductivity>();

                                        // The envelope is parsed first. Its Results property holds
                                        // the list as nested JSON text.
                                        var apStatisticsResult = JsonConvert.DeserializeObject<AgentProductivityResult>(responseString);

                                        if (apStatisticsResult.Success)
                                        {
                                            // Results is itself a JSON string, so the list is
                                            // decoded a second time from it.
                                            apStatisticsList = JsonConvert.DeserializeObject<List<AgentProductivity>>(apStatisticsResult.Results);
                                        }

                                        foreach (var apStatistic in apStatisticsList)
                                        {
                                            Double signedIn = Convert.ToDouble(apStatistic.SignedIn);
                                            Double scheduled = Convert.ToDouble(apStatistic.Scheduled);
                                            Double compliance = Convert.ToDouble(apStatistic.Compliance);
                                            // Guards the division. When scheduled time is zero or
                                            // negative, SignedInPct and CompliancePct keep
                                            // whatever value came back in the response. Both
                                            // percentages are measured against scheduled time. For
                                            // example, signedIn 270 and compliance 255 over
                                            // scheduled 300 give 90.00 and 85.00.
                                            if (scheduled > 0)
                                            {
                                                // Both ratios use scheduled time as the denominator.
                                                // For example, signedIn 450 and compliance 400 over
                                                // scheduled 480 give 93.75 and 83.333…, stored as
                                                // 93.75 and 83.33.
                                                Double signedInPctA = (signedIn / scheduled) * 100;
                                                Double compliancePct = (compliance / scheduled) * 100;

                                                // Rounded to two decimal places with Math.Round's
                                                // default banker's rounding, so 12.345 becomes 12.34
                                                // and 12.355 becomes 12.36 when those values are
                                                // exact in binary. In practice, the binary form of a
                                                // double can shift a midpoint either way.
                                                apStatistic.SignedInPct = Math.Round(signedInPctA, 2);
                                                apStatistic.CompliancePct = Math.Round(compliancePct, 2);
                                            }

                                            // The key is the nominal date formatted with the
                                            // caller's pattern and culture. Two dates that format
                                            // the same, for instance with a pattern that omits the
                                            // year, collapse into one entry, and the first one
                                            // returned wins.
                                            if (!apStatisticDict.ContainsKey(apStatistic.nominalDate.ToString(datePattern, languageCI)))
                                            {
                                                // The key is formatted a second time with the same
                                                // pattern and culture, so it matches the ContainsKey
                                                // test. Month and day names in the key follow
                                                // languageCI.
                                                apStatisticDict.Add(apStatistic.nominalDate.ToString(datePattern, languageCI), apStatistic);
                                            }
                                            totalSchPct += apStatistic.CompliancePct;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The dictionary may already hold some days if the failure came partway through
                // the loop.
                Console.WriteLine("WebAPICalls APStatistic Error: " + ex.ToString());
            }

            return apStatisticDict;
        }

        /// <summary>
        /// Gets a List of all Alerts from FCM
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="empSk"></param>
        /// <param name="email"></param>
        /// <param name="lastNotificationDate"></param>
        /// <returns></returns>
        public async Task<List<Alert>> RetrieveNotifications(int databaseID, Decimal empSk, String email, DateTime lastNotificationDate)
        {
            // This method contains no await, so the whole request, including the wait for the
            // response, runs on the caller's thread, and the returned task is already complete.
            List<Alert> retVal = new List<Alert>();

            try
            {
                // Notification list endpoint on the WFM service, reached with the same certificate
                // and base URL as the other WFM calls.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MNotification/notificationlist"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // dateStamp uses the round-trip "o" format, so it keeps the time and the
                        // Kind-dependent offset of lastNotificationDate.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            empSK = empSk,
                            email = email,
                            dateStamp = lastNotificationDate.ToString("o")
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                // This is a synchronous GetResponse. As in APStatistic, error status codes throw
                // and are logged, and a non-OK success code yields an empty list.
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // The stream and the reader are disposed in turn when the using blocks
                        // end.
                        using (Stream stream = response.GetResponseStream())
                        {
                            using (StreamReader streamReader = new StreamReader(stream))
                            {
                                string responseString = streamReader.ReadToEnd();
                                if (!string.IsNullOrEmpty(responseString))
                                {
                                    // Results is read straight as a typed list of alerts, with no
                                    // second decode step.
                                    NotificationsResult notificationsResult = JsonConvert.DeserializeObject<NotificationsResult>(responseString);

                                    // When Success is false, the method returns an empty list.
                                    if (notificationsResult.Success)
                                    {
                                        retVal = notificationsResult.Results;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the empty list, or the one already assigned, is returned.
                Console.WriteLine("WebAPICalls RetrieveNotifications Error: " + ex.ToString());
            }

            return retVal;
        }

        /// <summary>
        /// Looks up an employee's requests between two dates, filtered by a request status text. It
        /// returns an empty list on any failure.
        /// </summary>
        public async Task<List<SegmentRequest>> CheckerRequestLookup(int databaseID, Decimal empSK, DateTime startDate, DateTime stopDate, String requestStatusType, Boolean isCreationDate)
        {
            // Replaced only by a successful envelope's list.
            List<SegmentRequest> segmentRequestList = new List<SegmentRequest>();

            try
            {
                // Checker requests are served by the segment controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSegment/CheckerRequestLookup"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // requestStatusType is sent as given. isCreationDate goes as a JSON
                        // boolean and selects how the server applies the two dates.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            empSK = empSK,
                            startDate = startDate.ToString("yyyy-MM-dd"),
                            stopDate = stopDate.ToString("yyyy-MM-dd"),
                            requestStatusType = requestStatusType,
                            isCreationDate = isCreationDate
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // Parsing into a JObject first makes a non-object body throw
                                // before the typed deserialize. Either way the catch returns an
                                // empty list.
                                var testObject = JObject.Parse(responseString);
                                // The typed deserialize runs on the same string that was already
                                // validated as a JSON object.
                                SegmentRequestResult segmentRequestResult = JsonConvert.DeserializeObject<SegmentRequestResult>(responseString);

                                if (segmentRequestResult.Success)
                                {
                                    // The envelope's own list is returned, not a copy.
                                    segmentRequestList = segmentRequestResult.Results;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch covers both the structural Parse check and the typed deserialize.
                Console.WriteLine("WebAPICalls CheckerRequestLookup Error: " + ex.ToString());
            }

            return segmentRequestList;
        }

        /// <summary>
        /// Gets a List of all PersonalAccount for specified employeeId
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="empID"></param>
        /// <param name="date"></param>
        /// <param name="personalAccounts"></param>
        /// <returns></returns>
        public async Task<List<PersonalAccountBalance>> AllPersonalAccountBalanceLookup(int databaseID, String empID, DateTime date, String personalAccounts, Dictionary<decimal, PersonalAccountType> personalAccountType)
        {
            // Filled only from a successful envelope, then enriched in place.
            List<PersonalAccountBalance> personalAccountList = new List<PersonalAccountBalance>();

            try
            {
                // The path uses a lower-case "a" in MPersonalaccount, unlike the account lookup.
                // It is kept as written.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MPersonalaccount/AllAccountBalanceLookup"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // empId is a string here while other calls send a decimal key.
                        // personalAccounts is passed through as a single string, and queryDate is
                        // date-only.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            empId = empID,
                            queryDate = date.ToString("yyyy-MM-dd"),
                            personalAccounts = personalAccounts
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // The envelope's Results holds the balances as JSON text, which is
                                // decoded a second time below.
                                PersonalAccountBalanceResult pesonalAccountResult = JsonConvert.DeserializeObject<PersonalAccountBalanceResult>(responseString);

                                if (pesonalAccountResult.Success)
                                {
                                    // Results is a JSON string containing the list, so it is
                                    // decoded a second time.
                                    personalAccountList = JsonConvert.DeserializeObject<List<PersonalAccountBalance>>(pesonalAccountResult.Results);
                                }
                                // A null personalAccountType makes ContainsKey throw on the first
                                // balance. The catch then returns the balances without code or
                                // description.
                                foreach (var personalAccount in personalAccountList)
                                {
                                    // Balances are enriched with code and description from the
                                    // previously loaded account types. An account missing from
                                    // that map keeps whatever the service sent.
                                    if (personalAccountType.ContainsKey(personalAccount.personalAccountSK))
                                    {
                                        // Code and description from the lookup map overwrite
                                        // whatever values the balance carried from the service.
                                        personalAccount.code = personalAccountType[personalAccount.personalAccountSK].code;
                                        personalAccount.description = personalAccountType[personalAccount.personalAccountSK].description;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors during enrichment still return the list, with only some entries enriched.
                Console.WriteLine("WebAPICalls AllPersonalAccountBalanceLookup Error: " + ex.ToString());
            }

            return personalAccountList;
        }

        /// <summary>
        /// Gets a List of all Leave Requests
        /// </summary>
        /// <param name="databaseId"></param>
        /// <returns></returns>
        public async Task<List<SegmentCategory>> SegmentLeaveCategoryLookup(int databaseId)
        {
            // Replaced only when the envelope reports success.
            List<SegmentCategory> segmentCategoryList = new List<SegmentCategory>();

            try
            {
                // Leave categories come from the segment controller and depend only on the
                // database id.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSegment/SegmentLeaveCategoryLookup"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The body holds just the database id.
                        var requestArgs = new
                        {
                            dbid = databaseId
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // Results is a typed list here, not nested JSON text.
                                SegmentCategoryResult segmentCategoryResult = JsonConvert.DeserializeObject<SegmentCategoryResult>(responseString);

                                // When Success is false, the method returns an empty list.
                                if (segmentCategoryResult.Success)
                                {
                                    segmentCategoryList = segmentCategoryResult.Results;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Returns the empty list on any failure.
                Console.WriteLine("WebAPICalls SegmentLeaveCategoryLookup Error: " + ex.ToString());
            }

            return segmentCategoryList;
        }

        /// <summary>
        /// Gets a List of all PersonalAccountType
        /// </summary>
        /// <param name="databaseID"></param>
        /// <returns></returns>
        public async Task<Dictionary<decimal, PersonalAccountType>> PersonalAccountLookup(int databaseID)
        {
            // Keyed by account SK. Decimal keys compare by value, so 12 and 12.00 find the same
            // entry when the balance methods look accounts up.
            Dictionary<decimal, PersonalAccountType> personalAccountDictionary = new Dictionary<decimal, PersonalAccountType>();
            // Stays empty unless the envelope succeeds, so the dictionary then stays empty too.
            List<PersonalAccountType> personalAccountList = new List<PersonalAccountType>();
            try
            {
                // Account types come from the personal account controller with a capital "A",
                // unlike the balance lookup path.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MPersonalAccount/AccountLookup"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Only the database id is sent. The result is the catalogue of account
                        // types that the balance methods use for codes and descriptions.
                        var requestArgs = new
                        {
                            dbid = databaseID
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                // ConfigureAwait(true) resumes on the captured context, unlike most calls here.
                // The synchronous read that follows then runs on the caller's context, which may
                // be the UI thread.
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(true))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // The envelope's Results holds nested JSON text, decoded in the
                                // next step.
                                PersonalAccountTypeResult personalAccountResult = JsonConvert.DeserializeObject<PersonalAccountTypeResult>(responseString);

                                if (personalAccountResult.Success)
                                {
                                    // Results is nested JSON text, and duplicate SKs keep the
                                    // first entry.
                                    personalAccountList = JsonConvert.DeserializeObject<List<PersonalAccountType>>(personalAccountResult.Results);
                                }
                                foreach (var personalAccount in personalAccountList)
                                {
                                    // Duplicate account SKs from the server keep the first
                                    // occurrence instead of throwing on Add.
                                    if (!personalAccountDictionary.ContainsKey(personalAccount.personalAccountSk))
                                    {
                                        // The key is the account type's personalAccountSk, which
                                        // the balance methods match against each balance's
                                        // personalAccountSK.
                                        personalAccountDictionary.Add(personalAccount.personalAccountSk, personalAccount);
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // A failure after some entries were added still returns those entries.
                Console.WriteLine("WebAPICalls PersonalAccountLookup Error: " + ex.ToString());
            }

            return personalAccountDictionary;
        }

        /// <summary>
        /// Gets a Dictionary of SegmentCode (key) / SegementCode (Object) for given List of Segment Categories
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="segmentList"></param>
        /// <returns></returns>
        public async Task<Dictionary<decimal, SegmentCode>> SegmentCodeLookup(int databaseID, String segmentList)
        {
            // Keyed by segment code SK for direct lookup.
            Dictionary<decimal, SegmentCode> segmentCodeDict = new Dictionary<decimal, SegmentCode>();
            // Remains empty for a failed envelope, so no codes are added.
            List<SegmentCode> segmentCodeList = new List<SegmentCode>();

            try
            {
                // Segment code details come from the segment controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSegment/segmentcodelookup"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // segmentList is sent as a single string, unchanged. Its format is
                        // whatever the service expects.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            segmentList = segmentList
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // Results is a typed list of segment codes.
                                SegmentCodesResult segmentCodeResult = JsonConvert.DeserializeObject<SegmentCodesResult>(responseString);

                                if (segmentCodeResult.Success)
                                {
                                    segmentCodeList = segmentCodeResult.Results;
                                }
                                foreach (var segmentCode in segmentCodeList)
                                {
                                    // Duplicate segment code SKs keep the first entry.
                                    if (!segmentCodeDict.ContainsKey(segmentCode.segmentCodeSk))
                                    {
                                        segmentCodeDict.Add(segmentCode.segmentCodeSk, segmentCode);
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and any codes already added stay in the result.
                Console.WriteLine("WebAPICalls SegmentCodeLookup Error: " + ex.ToString());
            }

            return segmentCodeDict;
        }

        /// <summary>
        /// Gets a List of Schedule Segments
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="empID"></param>
        /// <param name="fromNomDate"></param>
        /// <param name="toNomDate"></param>
        /// <returns></returns>
        public async Task<List<WFMSegment>> ScheduleSegmentListFilter(int databaseID, String empID, DateTime fromNomDate, DateTime toNomDate, String segmentList)
        {
            // Returned unchanged if the call fails or the envelope reports failure.
            List<WFMSegment> segmentFilterList = new List<WFMSegment>();

            try
            {
                // The filtered segment list is served by the schedule controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/segmentlistfilter"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Employee id as a string, dates as yyyy-MM-dd, and the segment list
                        // string passed through unchanged.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            empID = empID,
                            fromNomDate = fromNomDate.ToString("yyyy-MM-dd"),
                            toNomDate = toNomDate.ToString("yyyy-MM-dd"),
                            segmentList = segmentList
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // The same WFMSegmentsResult envelope is used by
                                // ScheduleSegmentFilter and GetWFOScheduleSegment.
                                WFMSegmentsResult wfmSegmentsResult = JsonConvert.DeserializeObject<WFMSegmentsResult>(responseString);

                                // When the service reports no success, the method returns an empty
                                // list rather than null.
                                if (wfmSegmentsResult.Success)
                                {
                                    segmentFilterList = wfmSegmentsResult.Results;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves the empty list.
                Console.WriteLine("WebAPICalls ScheduleSegmentListFilter Error: " + ex.ToString());
            }

            return segmentFilterList;
        }

        /// <summary>
        /// Gets a List of Schedule Segments
        /// </summary>
        /// <param name="databaseId"></param>
        /// <param name="empID"></param>
        /// <param name="fromNomDate"></param>
        /// <param name="toNomDate"></param>
        /// <returns></returns>
        public async Task<List<WFMSegment>> ScheduleSegmentFilter(int databaseId, String empID, DateTime fromNomDate, DateTime toNomDate)
        {
            // Empty when the call fails or reports failure.
            List<WFMSegment> segmentFilterList = new List<WFMSegment>();

            try
            {
                // The path is capitalised SegmentFilter, distinct from the lower-case
                // segmentlistfilter endpoint.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/SegmentFilter"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The same fields as ScheduleSegmentListFilter, without segmentList.
                        var requestArgs = new
                        {
                            dbid = databaseId,
                            empID = empID,
                            fromNomDate = fromNomDate.ToString("yyyy-MM-dd"),
                            toNomDate = toNomDate.ToString("yyyy-MM-dd")
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // A null envelope throws on the Success check and ends in the
                                // catch.
                                WFMSegmentsResult wfmSegmentsResult = JsonConvert.DeserializeObject<WFMSegmentsResult>(responseString);

                                // Same handling as ScheduleSegmentListFilter, without the segment
                                // list filter.
                                if (wfmSegmentsResult.Success)
                                {
                                    segmentFilterList = wfmSegmentsResult.Results;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under this method's own name.
                Console.WriteLine("WebAPICalls ScheduleSegmentFilter Error: " + ex.ToString());
            }

            return segmentFilterList;
        }

        /// <summary>
        /// Fetches the Perspective list for a date range from the time resolution endpoint. It
        /// returns an empty list on failure.
        /// </summary>
        public async Task<List<Perspective>> TimeResolution(int databaseID, String empID, DateTime startDate, DateTime stopDate)
        {
            // Stays empty unless a successful envelope supplies a list.
            List<Perspective> timePeriodResolutionList = new List<Perspective>();

            try
            {
                // The time resolution endpoint is on the schedule controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/timeresolution"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Start and stop keep their time of day because they use the round-trip
                        // "o" format.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            empID = empID,
                            startDate = startDate.ToString("o"),
                            stopDate = stopDate.ToString("o")
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // The envelope's Results is a typed list of Perspective objects.
                                TimePeriodResolutionResult timePeriodResolutionResult = JsonConvert.DeserializeObject<TimePeriodResolutionResult>(responseString);

                                // When Success is false, the method returns an empty list.
                                if (timePeriodResolutionResult.Success)
                                {
                                    timePeriodResolutionList = timePeriodResolutionResult.Results;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged, and the empty list is returned.
                Console.WriteLine("WebAPICalls TimeResolution Error: " + ex.ToString());
            }

            return timePeriodResolutionList;
        }

        /// <summary>
        /// Changes the password through the registration service. Returns the updated UserDetail,
        /// or null on any failure. It does not reconfigure the WFM URL or certificate.
        /// </summary>
        public async Task<UserDetail> ChangePassword(string username, string oldPassword, string newPassword, String deviceIdentifier, String deviceModel)
        {
            // Null is the result for every failure path in this method.
            UserDetail user = null;

            try
            {
                // The registration service handles the password change, so the registration
                // certificate and the connected URL are used.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(ConnectedRegWebSvcUrl + "/MUser/ChangePassword"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentRegWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Both the old and the new password go in the body, alongside the device
                        // identity.
                        var requestArgs = new
                        {
                            username = username,
                            oldPassword = oldPassword,
                            newPassword = newPassword,
                            deviceIdentifier = deviceIdentifier,
                            deviceModel = deviceModel
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                // There is no await in this method. The synchronous GetResponse means the whole
                // call runs on the caller's thread, and the returned task is already complete.
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    // Synchronous like APStatistic. HTTP error codes throw and are logged, so the
                    // method returns null.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        using (Stream stream = response.GetResponseStream())
                        {
                            using (StreamReader streamReader = new StreamReader(stream))
                            {
                                string responseString = streamReader.ReadToEnd();
                                if (!string.IsNullOrEmpty(responseString))
                                {
                                    // The envelope is read loosely as a JObject, and only its
                                    // Results token is converted.
                                    var jobject = JObject.Parse(responseString);
                                    // A missing Results token makes ToString throw on null. The
                                    // catch then returns null.
                                    user = JsonConvert.DeserializeObject<UserDetail>(jobject.SelectToken("Results").ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, unlike in AuthenticateUser, whose catch is empty.
                Console.WriteLine("WebAPICalls ChangePassword Error: " + ex.ToString());
                //ignored returns null
            }

            return user;
        }

        #region WFO New Implementation 05-03-2020
        /// <summary>
        /// A domain sign-in that sends no password. The alias selects the domain. It configures the
        /// WFM URL and certificates the same way as AuthenticateUser and returns null on an empty
        /// or failed response.
        /// </summary>
        public async Task<UserDetail> AuthenticateRegByDomain(string username, String deviceToken, String deviceIdentifier, String deviceModel, String mobilePlatform, String osVersion, string alias)
        {
            // Null unless the domain sign-in returns a Results token that can be read as a
            // UserDetail.
            UserDetail user = null;

            try
            {
                // Domain sign-in uses a separate endpoint on the connected registration service.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(ConnectedRegWebSvcUrl + "/MUser/AuthenticateRegByDomain"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentRegWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;

                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // No password is sent. The alias selects the domain, and the remaining
                        // fields describe the device as in AuthenticateUser.
                        var requestArgs = new
                        {
                            username = username,
                            deviceToken = deviceToken,
                            deviceIdentifier = deviceIdentifier,
                            deviceModel = deviceModel,
                            mobilePlatform = mobilePlatform,
                            osVersion = osVersion,
                            alias = alias,
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }

                // An error status throws a WebException, and the empty catch returns null.
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // A body that is not a JSON object throws here, and the method returns
                            // null.
                            var jobject = JObject.Parse(responseString);
                            user = JsonConvert.DeserializeObject<UserDetail>(jobject.SelectToken("Results").ToString());
                        }
                    }
                }

                // Unlike AuthenticateUser, the certificate setup here is inside the try. A bad
                // certificate is therefore swallowed, but the user object already deserialized is
                // still returned. In that case it has not been flagged IsAuthenticatedByDomain,
                // and the WFM URL may already have been switched.
                if (user != null)
                {
                    // A null CustomerURL1 throws inside the try. The user is then returned without
                    // the domain flag and without any certificate change.
                    if (!user.CustomerURL1.EndsWith("/")) WfmWebSvcUrl = user.CustomerURL1;
                    if (!String.IsNullOrEmpty(user.CustomerCertificate1))
                    {
                        // A failure here leaves the WFM URL already switched but the certificates
                        // unchanged.
                        X509Certificate2 customerCert1 = new X509Certificate2(Convert.FromBase64String(user.CustomerCertificate1), user.CustomerCertificatePassword1);
                        currentWfmWebSvcCert = customerCert1;
                        wfmWebSvcCert1 = customerCert1;
                    }
                    if (!String.IsNullOrEmpty(user.CustomerCertificate2))
                    {
                        // Slot 2 is filled only after certificate 1 has succeeded or was absent.
                        X509Certificate2 customerCert2 = new X509Certificate2(Convert.FromBase64String(user.CustomerCertificate2), user.CustomerCertificatePassword2);
                        wfmWebSvcCert2 = customerCert2;
                    }

                    // Set last, so the flag is true only when the URL and certificate steps above
                    // completed without throwing.
                    user.IsAuthenticatedByDomain = true;
                }
            }
            catch (Exception ex)
            {
                //ignored
            }

            // A non-null user without IsAuthenticatedByDomain set means the sign-in response
            // parsed but the WFM setup did not finish.
            return user;
        }

        /// <summary>
        /// Retrieves all available personal account / allowance for the user.
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="date"></param>
        /// <param name="personalAccounts"></param>
        /// <param name="personalAccountType"></param>
        /// <param name="isEncrypted"></param>
        /// <returns></returns>
        public async Task<List<PersonalAccountBalance>> GetWFOPersonalAccountBalances(int databaseID, string username, string password, DateTime date, string personalAccounts, Dictionary<decimal, PersonalAccountType> personalAccountType, bool isEncrypted)
        {
            // Filled only from a successful envelope, then enriched in place.
            List<PersonalAccountBalance> personalAccountList = new List<PersonalAccountBalance>();

            try
            {
                // The same lower-case MPersonalaccount path prefix as the older balance lookup,
                // with the WFO endpoint name.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MPersonalaccount/GetWFOPersonalAccountBalances"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Credentials travel in the body, and isEncrypted tells the server how to
                        // read the password. The date is sent without time.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            date = date.ToString("yyyy-MM-dd"),
                            personalAccounts = personalAccounts,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // This envelope carries Results as a typed list, so no second
                                // decode step is needed.
                                WFOPersonalAccountBalanceResult pesonalAccountResult = JsonConvert.DeserializeObject<WFOPersonalAccountBalanceResult>(responseString);

                                if (pesonalAccountResult.Success)
                                {
                                    // The returned list is the same instance that the loop below
                                    // updates, so the enrichment shows up in the result.
                                    personalAccountList = pesonalAccountResult.Results;
                                    // A null personalAccountType throws on the first balance. The
                                    // list has already been assigned, so the catch returns it
                                    // unenriched.
                                    foreach (var personalAccount in pesonalAccountResult.Results)
                                    {
                                        // Balances whose SK is missing from the map keep the code
                                        // and description the service sent.
                                        if (personalAccountType.ContainsKey(personalAccount.personalAccountSK))
                                        {
                                            personalAccount.code = personalAccountType[personalAccount.personalAccountSK].code;
                                            personalAccount.description = personalAccountType[personalAccount.personalAccountSK].description;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The log label names AllPersonalAccountBalanceLookup, so log entries from both
                // balance methods share it.
                Console.WriteLine("WebAPICalls AllPersonalAccountBalanceLookup Error: " + ex.ToString());
            }

            return personalAccountList;
        }

        /// <summary>
        /// Return Key and Value List of all Segment Account Names. Currently for internal use
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="isEncrypted"></param>
        /// <returns></returns>
        public async Task<Dictionary<decimal, PersonalAccountType>> GetWFOPersonalAccounts(int databaseID, string username, string password, bool isEncrypted)
        {
            // Keyed by account SK, with duplicates keeping the first entry.
            Dictionary<decimal, PersonalAccountType> personalAccountDictionary = new Dictionary<decimal, PersonalAccountType>();
            List<PersonalAccountType> personalAccountList = new List<PersonalAccountType>();
            try
            {
                // The WFO account catalogue comes from the personal account controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MPersonalAccount/GetWFOPersonalAccounts"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Credentials and the isEncrypted flag are the only fields apart from the
                        // database id.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                // As in PersonalAccountLookup, ConfigureAwait(true) resumes on the captured
                // context, so the read and parse below run there.
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(true))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // A failed envelope leaves the dictionary empty.
                                WFOPersonalAccountTypeResult personalAccountResult = JsonConvert.DeserializeObject<WFOPersonalAccountTypeResult>(responseString);

                                if (personalAccountResult.Success)
                                {
                                    foreach (var personalAccount in personalAccountResult.Results)
                                    {
                                        // Duplicates keep the first account. Unlike
                                        // PersonalAccountLookup, Results is already a typed list
                                        // here.
                                        if (!personalAccountDictionary.ContainsKey(personalAccount.personalAccountSk))
                                        {
                                            // Keys compare by decimal value, so the balance
                                            // methods can look up each balance's SK here.
                                            personalAccountDictionary.Add(personalAccount.personalAccountSk, personalAccount);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The log label is WFOPersonalAccountLookup, not the method name.
                Console.WriteLine("WebAPICalls WFOPersonalAccountLookup Error: " + ex.ToString());
            }

            return personalAccountDictionary;
        }

        /// <summary>
        /// Gets a Dictionary of Nominal Date (key) / AP Statistics (Object) which contains JSON encoded AgentProductivity object
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="fromNomDate"></param>
        /// <param name="toNomDate"></param>
        /// <param name="datePattern"></param>
        /// <param name="languageCI"></param>
        /// <param name="isEncrypted"></param>
        /// <returns></returns>
        public async Task<Dictionary<string, AgentProductivity>> PostWFOAPStatistics(int databaseID, string username, string password, DateTime fromNomDate, DateTime toNomDate, string datePattern, CultureInfo languageCI, bool isEncrypted)
        {
            // Keyed by the formatted nominal date, as in APStatistic.
            Dictionary<string, AgentProductivity> apStatisticDict = new Dictionary<string, AgentProductivity>();
            Double totalSchPct = 0.0;

            try
            {
                // The credentialed statistics endpoint on the employee controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MEmployee/PostWFOAPStatistics"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;

                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // selectionItemList is a fixed comma-separated list of statistic names
                        // sent as one string. Changing it changes which statistics the server is
                        // asked for.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            selectionItemList = "NCH,NCHPerHour,ATT,ACWT,AHT,NOC,NOCPerHour,AOT,AOWT,AOHT,EarlyLateStart,EarlyLateStop,Scheduled,SignedIn,Compliance,PluggedInPercent,UNAVL_TIME,AVL_TIME",
                            fromNomDate = fromNomDate.ToString("yyyy-MM-dd"),
                            toNomDate = toNomDate.ToString("yyyy-MM-dd"),
                            isEncrypted = isEncrypted,
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                    // No await appears in this method. The synchronous GetResponse makes the whole
                    // call run on the caller's thread, and the returned task is already complete.
                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        // Error statuses throw before this check. A success code other than 200
                        // skips the body and returns the empty dictionary.
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            using (Stream responseStream = response.GetResponseStream())
                            {
                                using (StreamReader streamReader = new StreamReader(responseStream))
                                {
                                    string responseString = streamReader.ReadToEnd();
                                    if (!string.IsNullOrEmpty(responseString))
                                    {
                                        var apStatisticsList = new List<AgentProductivity>();

                                        // WFOAgentProductivityResult carries a typed list, so
                                        // there is no nested JSON decode here, unlike APStatistic.
                                        var apStatisticsResult = JsonConvert.DeserializeObject<WFOAgentProductivityResult>(responseString);

                                        if (apStatisticsResult.Success)
                                        {
                                            apStatisticsList = apStatisticsResult.Results;
                                        }

                                        foreach (var apStatistic in apStatisticsList)
                                        {
                                            // Null values convert to 0, so a row without a
                                            // scheduled time keeps the percentages sent by the
                                            // server.
                                            Double signedIn = Convert.ToDouble(apStatistic.SignedIn);
                                            Double scheduled = Convert.ToDouble(apStatistic.Scheduled);
                                            Double compliance = Convert.ToDouble(apStatistic.Compliance);

                                            // Zero scheduled time leaves the percentages as
                                            // returned, which avoids a division by zero.
                                            if (scheduled > 0)
                                            {
                                                // For example, signedIn 420 and compliance 360 over
                                                // scheduled 480 give 87.5 and 75.
                                                Double signedInPctA = (signedIn / scheduled) * 100;
                                                Double compliancePct = (compliance / scheduled) * 100;

                                                // Percentage Calc should be based on scheduled time, NOT SignedIn + Scheduled

                                                apStatistic.SignedInPct = Math.Round(signedInPctA, 2);
                                                apStatistic.CompliancePct = Math.Round(compliancePct, 2);
                                            }

                                            // Duplicate formatted dates keep the first row
                                            // returned.
                                            if (!apStatisticDict.ContainsKey(apStatistic.nominalDate.ToString(datePattern, languageCI)))
                                            {
                                                // The key comes from the caller's pattern and
                                                // culture. Two rows that format alike share one
                                                // entry, and the first one stays.
                                                apStatisticDict.Add(apStatistic.nominalDate.ToString(datePattern, languageCI), apStatistic);
                                            }
                                            totalSchPct += apStatistic.CompliancePct;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log label is WFOAPStatistic.
                Console.WriteLine("WebAPICalls WFOAPStatistic Error: " + ex.ToString());
            }

            return apStatisticDict;
        }

        /// <summary>
        /// Fetches the group allowance account catalogue for the signed-in user as a dictionary
        /// keyed by each account's decimal key.
        /// </summary>
        public async Task<Dictionary<decimal, GroupAllowanceAccountType>> GetWFOGroupAllowanceAccounts(int databaseID, string username, string password, bool isEncrypted)
        {
            // Stays empty if the call fails or the envelope reports failure.
            Dictionary<decimal, GroupAllowanceAccountType> groupAllowanceAccountDictionary = new Dictionary<decimal, GroupAllowanceAccountType>();

            try
            {
                // Served by the personal account controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MPersonalAccount/GetWFOGroupAllowanceAccounts"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Only the database id, the credentials and the isEncrypted flag are sent.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                // ConfigureAwait(true) resumes on the captured context, as in the other catalogue
                // lookups.
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(true))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // A null Results on a successful envelope throws in the foreach
                                // and returns the empty dictionary through the catch.
                                WFOGroupAllowanceAccountTypeResult groupAllowanceAccountResult = JsonConvert.DeserializeObject<WFOGroupAllowanceAccountTypeResult>(responseString);

                                if (groupAllowanceAccountResult.Success)
                                {
                                    foreach (var groupAllowanceAccount in groupAllowanceAccountResult.Results)
                                    {
                                        // Keyed by the account's key field. When keys repeat, the
                                        // first one wins.
                                        if (!groupAllowanceAccountDictionary.ContainsKey(groupAllowanceAccount.key))
                                        {
                                            groupAllowanceAccountDictionary.Add(groupAllowanceAccount.key, groupAllowanceAccount);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged. Entries added before the failure remain.
                Console.WriteLine("WebAPICalls GetWFOGroupAllowanceAccounts Error: " + ex.ToString());
            }

            return groupAllowanceAccountDictionary;
        }

        /// <summary>
        /// Returns an list of Group Allowance Account
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="grpAcctKeyList"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="isEncrypted"></param>
        /// <returns></returns>
        public async Task<List<GroupAllowanceSnapshot>> PostWFOGroupAllowanceSnapshot(int databaseID, string username, string password, string grpAcctKeyList, DateTime fromDate, DateTime toDate, bool isEncrypted)
        {
            // Returns the group allowance snapshots between the two dates for the given
            // comma-separated account keys. The keys are sent unchanged.
            List<GroupAllowanceSnapshot> groupAllowanceSnapshot = new List<GroupAllowanceSnapshot>() { };

            // The credentials, account keys and date range all travel in the JSON body.
            try
            {
                // The endpoint name is plural, PostWFOGroupAllowanceSnapshots, while the method
                // name is singular.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MPersonalAccount/PostWFOGroupAllowanceSnapshots"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // fromDate and toDate go as yyyy-MM-dd, so the range is whole days.
                        // grpAcctKeyList is passed as one string.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            grpAcctKeyList = grpAcctKeyList,
                            fromDate = fromDate.ToString("yyyy-MM-dd"),
                            toDate = toDate.ToString("yyyy-MM-dd"),
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // The envelope's Results is a typed list of snapshots.
                                WFOGroupAllowanceSnapshotResult groupAllowanceSnapshotResult = JsonConvert.DeserializeObject<WFOGroupAllowanceSnapshotResult>(responseString);

                                // When the service reports no success, the empty list is returned.
                                // The list is never null unless Results itself is null.
                                if (groupAllowanceSnapshotResult.Success)
                                {
                                    groupAllowanceSnapshot = groupAllowanceSnapshotResult.Results;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The log label uses the plural endpoint name.
                Console.WriteLine("WebAPICalls PostWFOGroupAllowanceSnapshots Error: " + ex.ToString());
            }

            return groupAllowanceSnapshot;
        }

        /// <summary>
        /// The credentialed version of ScheduleSegmentSummary. The empSK is still sent alongside
        /// the username, and timestamps go in round-trip format.
        /// </summary>
        public async Task<Dictionary<DateTime, SegmentSummary>> GetWFOSegmentSummary(int databaseID, string username, string password, decimal empSk, DateTime fromNomDate, DateTime toNomDate, bool isEncrypted)
        {
            // Keyed by nominal date, holding only days with both a start and a stop.
            Dictionary<DateTime, SegmentSummary> segmentSummaryDict = new Dictionary<DateTime, SegmentSummary>();
            List<SegmentSummary> segmentSummaryList = new List<SegmentSummary>();

            try
            {
                // The credentialed segment summary endpoint on the schedule controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/GetWFOSegmentSummary"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Dates use the round-trip "o" format, as in ScheduleSegmentSummary, so
                        // their Kind decides the offset marker sent.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            empSK = empSk,
                            fromNomDate = fromNomDate.ToString("o"),
                            toNomDate = toNomDate.ToString("o"),
                            isEncrypted = isEncrypted
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // The same SegmentSummaryResult envelope as the older summary call.
                            var segmentSummaryResult = JsonConvert.DeserializeObject<SegmentSummaryResult>(responseString);

                            if (segmentSummaryResult.Success)
                            {
                                segmentSummaryList = segmentSummaryResult.Results;
                            }
                            foreach (var segmentSummary in segmentSummaryList)
                            {
                                // The same filtering as ScheduleSegmentSummary: the entry needs
                                // both a start and a stop, and the first row per nominal date
                                // wins.
                                if (!string.IsNullOrEmpty(segmentSummary.earliestStart) && !string.IsNullOrEmpty(segmentSummary.latestStop) && !segmentSummaryDict.ContainsKey(segmentSummary.nominalDate))
                                {
                                    segmentSummaryDict.Add(segmentSummary.nominalDate, segmentSummary);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure returns the entries added so far, which is none if parsing failed.
                Console.WriteLine("WebAPICalls WFOScheduleSegmentSummary Error: " + ex.ToString());
            }
            return segmentSummaryDict;
        }

        /// <summary>
        /// The credentialed version of CheckerRequestLookup. startDate and stopDate are sent as
        /// yyyy-MM-dd, and isCreationDate chooses how the server applies them.
        /// </summary>
        public async Task<List<SegmentRequest>> GetWFORequestViewerInfo(int databaseID, string username, string password, DateTime startDate, DateTime stopDate, String requestStatusType, Boolean isCreationDate, bool isEncrypted)
        {
            // Empty on any failure or non-success envelope.
            List<SegmentRequest> segmentRequestList = new List<SegmentRequest>();

            try
            {
                // Credentialed request viewer endpoint on the segment controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSegment/GetWFORequestViewerInfo"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The same filter fields as CheckerRequestLookup, plus credentials and
                        // isEncrypted. The employee is implied by the username, since no empSK is
                        // sent.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            startDate = startDate.ToString("yyyy-MM-dd"),
                            stopDate = stopDate.ToString("yyyy-MM-dd"),
                            requestStatusType = requestStatusType,
                            isCreationDate = isCreationDate,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // This parse only validates that the body is a JSON object. Its
                                // result is not used afterwards.
                                var testObject = JObject.Parse(responseString);
                                // The typed envelope is built from the same body already validated
                                // as a JSON object.
                                SegmentRequestResult segmentRequestResult = JsonConvert.DeserializeObject<SegmentRequestResult>(responseString);

                                if (segmentRequestResult.Success)
                                {
                                    segmentRequestList = segmentRequestResult.Results;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log label reads CheckerRequestLookup, so both request lookups share it in
                // the logs.
                Console.WriteLine("WebAPICalls CheckerRequestLookup Error: " + ex.ToString());
            }

            return segmentRequestList;
        }

        /// <summary>
        /// Credentialed form of SegmentCodeLookup. It returns a dictionary of segment codes keyed
        /// by their SK, with duplicates keeping the first.
        /// </summary>
        public async Task<Dictionary<decimal, SegmentCode>> PostWFOSegmentCodeLookup(int databaseID, string username, string password, String segmentList, bool isEncrypted)
        {
            // Empty when the call fails.
            Dictionary<decimal, SegmentCode> segmentCodeDict = new Dictionary<decimal, SegmentCode>();
            List<SegmentCode> segmentCodeList = new List<SegmentCode>();

            try
            {
                // Segment code lookup on the segment controller, WFO variant.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSegment/PostWFOSegmentCodeLookup"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The segment list string is passed unchanged, next to the credentials.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            segmentList = segmentList,
                            isEncrypted = isEncrypted,
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // The same SegmentCodesResult envelope as SegmentCodeLookup.
                                SegmentCodesResult segmentCodeResult = JsonConvert.DeserializeObject<SegmentCodesResult>(responseString);

                                if (segmentCodeResult.Success)
                                {
                                    segmentCodeList = segmentCodeResult.Results;
                                }
                                foreach (var segmentCode in segmentCodeList)
                                {
                                    // Same first-wins rule for duplicate segment code SKs.
                                    if (!segmentCodeDict.ContainsKey(segmentCode.segmentCodeSk))
                                    {
                                        segmentCodeDict.Add(segmentCode.segmentCodeSk, segmentCode);
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Entries already added before a failure are returned.
                Console.WriteLine("WebAPICalls PostWFOSegmentCodeLookup Error: " + ex.ToString());
            }

            return segmentCodeDict;
        }

        /// <summary>
        /// Sends a whole-day segment update for a date range. The response handling is the same as
        /// the detailed update: "Saved" unless the envelope or the inner result reports failure, and
        /// String.Empty when an exception is caught.
        /// </summary>
        public async Task<String> GetWFOScheduleGeneralSegmentUpdate(int databaseID, string username, string password, Decimal empSk, DateTime startNomDate, DateTime stopNomDate, Decimal segSk, String memo, bool isEncrypted)
        {
            // String.Empty only survives to the end when an exception is caught.
            String result = String.Empty;

            try
            {
                // The whole-day update endpoint on the schedule controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/GetWFOScheduleGeneralSegmentUpdate"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Start and stop are date-only, with no times, which is what separates
                        // this call from the detailed update.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            empSK = empSk,
                            segSK = segSk,
                            startNomDate = startNomDate.ToString("yyyy-MM-dd"),
                            stopNomDate = stopNomDate.ToString("yyyy-MM-dd"),
                            memo = memo,
                            isEncrypted = isEncrypted
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // WFOSegmentUpdateResult wraps a second result object with its own
                            // Success and Failure.
                            var resultResponse = JsonConvert.DeserializeObject<WFOSegmentUpdateResult>(responseString);
                            if (resultResponse.Success)
                            {
                                // A successful envelope with null Results throws on the next
                                // check, and the method returns String.Empty.
                                var segmentUpdate = resultResponse.Results;

                                // The inner Results object carries its own Success and Failure.
                                // Its Failure text is appended to a fixed prefix so the caller can
                                // display it.
                                if (!segmentUpdate.Success)
                                {
                                    // For example, a Failure of "Overlap" gives "Encountered Error
                                    // Processing Request. Error: Overlap".
                                    result = "Encountered Error Processing Request. Error: " + segmentUpdate.Failure;
                                    return result;
                                }
                                else
                                {
                                    result = "Saved";
                                }
                            }
                            else
                            {
                                // An envelope-level failure is an error, the same as in the other
                                // update methods.
                                result = "Encountered Error Processing Request.";
                            }
                        }
                        else
                        {
                            // An empty body is reported as "Saved", as in the other update
                            // methods.
                            result = "Saved";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log label names WFOScheduleGeneralSegmentAddRequest.
                Console.WriteLine("WebAPICalls WFOScheduleGeneralSegmentAddRequest Error: " + ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Credentialed segment list for a date range, filtered by the segList string. It returns
        /// an empty list on failure.
        /// </summary>
        public async Task<List<WFMSegment>> GetWFOScheduleSegment(int databaseID, string username, string password, DateTime fromNomDate, DateTime toNomDate, String segList, bool isEncrypted)
        {
            // Replaced only by a successful envelope's list.
            List<WFMSegment> segmentFilterList = new List<WFMSegment>();

            try
            {
                // The credentialed segment endpoint on the schedule controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/GetWFOScheduleSegment"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The filter goes as segList, not segmentList as in the older filter call.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            fromNomDate = fromNomDate.ToString("yyyy-MM-dd"),
                            toNomDate = toNomDate.ToString("yyyy-MM-dd"),
                            segList = segList,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // Shares the WFMSegmentsResult envelope with the older segment
                                // filter calls.
                                WFMSegmentsResult wfmSegmentsResult = JsonConvert.DeserializeObject<WFMSegmentsResult>(responseString);

                                // When Success is false, the method returns an empty list.
                                if (wfmSegmentsResult.Success)
                                {
                                    segmentFilterList = wfmSegmentsResult.Results;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the empty list is returned.
                Console.WriteLine("WebAPICalls GetWFOScheduleSegment Error: " + ex.ToString());
            }

            return segmentFilterList;
        }

        /// <summary>
        /// The bool in the pair means schedule viewer data was received. It is true only when
        /// Results is present, and the value is null otherwise.
        /// </summary>
        public async Task<KeyValuePair<bool, WFOScheduleViewerData>> PostWFOScheduleViewerData(int databaseID, string username, string password, DateTime fromNomDate, DateTime toNomDate, bool isEncrypted)
        {
            // A default KeyValuePair holds false and null, which is the answer for an empty body
            // or missing Results.
            KeyValuePair<bool, WFOScheduleViewerData> _data = new KeyValuePair<bool, WFOScheduleViewerData>();
            try
            {
                // Schedule viewer data comes from the schedule controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/PostWFOScheduleViewerData"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The date range is date-only, with credentials and isEncrypted.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            fromNomDate = fromNomDate.ToString("yyyy-MM-dd"),
                            toNomDate = toNomDate.ToString("yyyy-MM-dd"),
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // A body that is the JSON literal null gives a null object, and
                                // the Results check throws into the catch below.
                                WFMSchedViewerData wfmSchedViewerData = JsonConvert.DeserializeObject<WFMSchedViewerData>(responseString);
                                // Only Results is checked, not a Success flag. A body with no
                                // Results, or an empty body, leaves the default pair (false,
                                // null).
                                if (wfmSchedViewerData.Results != null)
                                {
                                    // Only this line sets the flag to true, and it always pairs
                                    // true with a non-null value.
                                    _data = new KeyValuePair<bool, WFOScheduleViewerData>(true,
                                               wfmSchedViewerData.Results);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The explicit pair matches the default. Unlike most catches here, nothing is
                // logged.
                _data = new KeyValuePair<bool, WFOScheduleViewerData>(false, null);
            }

            return _data;
        }

        /// <summary>
        /// Credentialed time resolution call. It returns a list of State objects, where
        /// TimeResolution returns Perspective objects.
        /// </summary>
        public async Task<List<State>> GetWFOTimeResolution(int databaseID, String username, String password, DateTime startDate, DateTime stopDate, bool isEncrypted)
        {
            // Empty unless a successful envelope supplies a list.
            List<State> timePeriodResolutionList = new List<State>();

            try
            {
                // The WFO time resolution endpoint on the schedule controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/GetWFOTimeResolution"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Start and stop use round-trip "o" format, so time of day and
                        // Kind-dependent offsets are kept.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            startDate = startDate.ToString("o"),
                            stopDate = stopDate.ToString("o"),
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // WFOTimePeriodResolutionResult carries a typed list of State
                                // objects.
                                WFOTimePeriodResolutionResult timePeriodResolutionResult = JsonConvert.DeserializeObject<WFOTimePeriodResolutionResult>(responseString);

                                // When Success is false, the method returns an empty list.
                                if (timePeriodResolutionResult.Success)
                                {
                                    timePeriodResolutionList = timePeriodResolutionResult.Results;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves the empty list.
                Console.WriteLine("WebAPICalls GetWFOTimeResolution Error: " + ex.ToString());
            }

            return timePeriodResolutionList;
        }

        /// <summary>
        /// Cancels an existing request for the given date list. dateList is passed through as an
        /// unchanged string. Returns true only when the server's Results reads "true".
        /// </summary>
        public async Task<Boolean> PostWFOCancelRequest(int databaseID, string username, string password, string dateList, decimal requestKey, string memo, bool isEncrypted)
        {
            // False covers a refusal, an empty body and any exception.
            Boolean _requestStatus = false;

            try
            {
                // Request cancellation is handled by the segment controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSegment/PostWFOCancelRequest"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // dateList is one string passed through unchanged. requestKey identifies
                        // the request, and memo is free text.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            dateList = dateList,
                            requestKey = requestKey,
                            memo = memo,
                            isEncrypted = isEncrypted
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // A body that is the JSON literal null gives a null object, and
                            // reading Results throws into the catch.
                            var resultResponse = JsonConvert.DeserializeObject<WFOCancelRequestResponse>(responseString);
                            Boolean parseResponse;
                            // TryParse leaves parseResponse false for anything other than "true"
                            // or "false" (case-insensitive), including null. Only an explicit
                            // "true" counts as cancelled.
                            Boolean.TryParse(resultResponse.Results, out parseResponse);
                            if (parseResponse)
                            {
                                _requestStatus = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, and false is returned.
                Console.WriteLine("WebAPICalls PostWFOCancelRequest Error: " + ex.ToString());
            }

            return _requestStatus;
        }


        /// <summary>
        /// Sends a timed segment update. Start and stop dates go as yyyy-MM-dd, and the times are
        /// the supplied TimeSpans read as times of day. Returns "Saved", an "Encountered Error
        /// Processing Request" message, or String.Empty on an exception.
        /// </summary>
        public async Task<String> GetWFOScheduleDetailedSegmentUpdate(int databaseID, string username, string password, Decimal empSk, DateTime startNomDate, DateTime stopNomDate, TimeSpan startTime, TimeSpan stopTime, Decimal segSk, String memo, bool isEncrypted)
        {
            // Stays empty only if an exception is caught before a branch assigns it.
            String result = String.Empty;

            try
            {
                // Timed segment update endpoint on the schedule controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/GetWFOScheduleDetailedSegmentUpdate"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Each TimeSpan is added to today's local date and printed as HH:mm:ss
                        // with the local offset, because DateTime.Today has Kind Local. For
                        // example, 9:30 becomes "09:30:00+02:00" in a zone at +02:00, and a
                        // 26-hour span prints "02:00:00" because the extra day is dropped.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            empSK = empSk,
                            segSK = segSk,
                            startNomDate = startNomDate.ToString("yyyy-MM-dd"),
                            stopNomDate = stopNomDate.ToString("yyyy-MM-dd"),
                            startTime = (DateTime.Today.Add(startTime)).ToString("HH:mm:ssK"),
                            stopTime = (DateTime.Today.Add(stopTime)).ToString("HH:mm:ssK"),
                            memo = memo,
                            isEncrypted = isEncrypted
                        };
                        // The request body combines date-only range fields with the time-of-day
                        // strings.
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // A body that is the JSON literal null gives a null envelope, the
                            // Success check throws, and String.Empty is returned.
                            var resultResponse = JsonConvert.DeserializeObject<WFOSegmentUpdateResult>(responseString);
                            // There are two layers of Success. The outer flag is the envelope and
                            // the inner one sits in Results. A failure in either produces an error
                            // message.
                            if (resultResponse.Success)
                            {
                                var segmentUpdate = resultResponse.Results;

                                if (!segmentUpdate.Success)
                                {
                                    // The Failure text is appended unchanged, so a null Failure
                                    // leaves just the prefix followed by "Error: ".
                                    result = "Encountered Error Processing Request. Error: " + segmentUpdate.Failure;
                                    return result;
                                }
                                else
                                {
                                    result = "Saved";
                                }
                            }
                            else
                            {
                                // An outer Success of false is reported as an error too, without
                                // the inner Failure text.
                                result = "Encountered Error Processing Request.";
                            }
                        }
                        else
                        {
                            // An empty body is reported as "Saved" here too.
                            result = "Saved";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under this method's own name.
                Console.WriteLine("WebAPICalls GetWFOScheduleDetailedSegmentUpdate Error: " + ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Sends several timed segments at once. dateListing is serialized by Json.NET as-is under
        /// the name dateTimeList, so the JSON shape is set by WFODateTime's members. The response
        /// handling matches the single-range update.
        /// </summary>
        public async Task<String> GetWFOScheduleDetailedSegmentListUpdate(int databaseID, string username, string password, Decimal empSk, List<WFODateTime> dateListing, Decimal segSk, String memo, bool isEncrypted)
        {
            // String.Empty is returned only after a caught exception.
            String result = String.Empty;

            try
            {
                // Multi-range update endpoint on the schedule controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MSchedule/GetWFOScheduleDetailedSegmentListUpdate"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // A null dateListing is sent as a JSON null under dateTimeList rather than
                        // being omitted.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            empSK = empSk,
                            segSK = segSk,
                            dateTimeList = dateListing,
                            memo = memo,
                            isEncrypted = isEncrypted
                        };
                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // The same two-level result object as the single-range update.
                            var resultResponse = JsonConvert.DeserializeObject<WFOSegmentUpdateResult>(responseString);
                            if (resultResponse.Success)
                            {
                                var segmentUpdate = resultResponse.Results;

                                if (!segmentUpdate.Success)
                                {
                                    // The inner Failure text is passed to the caller after the
                                    // fixed prefix.
                                    result = "Encountered Error Processing Request. Error: " + segmentUpdate.Failure;
                                    return result;
                                }
                                else
                                {
                                    result = "Saved";
                                }
                            }
                            else
                            {
                                // An outer failure gives the prefix alone, with no detail.
                                result = "Encountered Error Processing Request.";
                            }
                        }
                        else
                        {
                            // An empty body counts as saved.
                            result = "Saved";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log label is shared with GetWFOScheduleDetailedSegmentUpdate, so log entries
                // from both methods look the same.
                Console.WriteLine("WebAPICalls GetWFOScheduleDetailedSegmentUpdate Error: " + ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Lists the open trades for an employee. It returns an empty list on any failure.
        /// </summary>
        public async Task<List<TradeSummary>> GetWFOGetOpenTrades(int databaseID, string username, string password, decimal empSK, bool isEncrypted)
        {
            // Replaced only by a successful envelope's list.
            List<TradeSummary> _listTradeSummary = new List<TradeSummary>();

            try
            {
                // The endpoint is GetWFOGetTradesOpen, with a word order different from the method
                // name.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MTrade/GetWFOGetTradesOpen"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Unlike the other trade list calls, the employee key is sent next to the
                        // credentials.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            empSK = empSK,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // The inner try separates a body that does not match WFOTradeResponse
                            // from transport failures. On a mismatch the body is read again as a
                            // WFOErrorMessage. That second parse is outside the inner try, so if
                            // it also fails the outer catch logs it.
                            try
                            {
                                // A body that does not match WFOTradeResponse throws here and goes
                                // to the inner catch instead of the outer one.
                                var resultResponse = JsonConvert.DeserializeObject<WFOTradeResponse>(responseString);

                                if (resultResponse.Success)
                                {
                                    _listTradeSummary = resultResponse.Results;
                                }
                            }
                            catch (Exception ex)
                            {
                                var _errorMessage = JsonConvert.DeserializeObject<WFOErrorMessage>(responseString);
                                Console.WriteLine("WebAPICalls GetWFOGetOpenTrades Error: " + ex.ToString());
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Transport and HTTP failures, and a second parse failure in the inner catch, are
                // logged here.
                Console.WriteLine("WebAPICalls GetWFOGetOpenTrades Error: " + ex.ToString());
            }

            return _listTradeSummary;
        }

        /// <summary>
        /// Lists future trades for the signed-in user. It returns an empty list on failure.
        /// </summary>
        public async Task<List<TradeSummary>> GetWFOGetFutureTrades(int databaseID, string username, string password, bool isEncrypted)
        {
            // Replaced only by a successful envelope's list.
            List<TradeSummary> _listTradeSummary = new List<TradeSummary>();

            try
            {
                // Future trades endpoint on the trade controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MTrade/GetWFOGetFutureTrades"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;

                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Only the database id, the credentials and isEncrypted are sent, with no
                        // employee key.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // Unlike GetWFOGetOpenTrades, there is no fallback parse, so a
                            // mismatched body goes straight to the outer catch.
                            var resultResponse = JsonConvert.DeserializeObject<WFOTradeResponse>(responseString);

                            // When the service reports no success, the method returns an empty
                            // list.
                            if (resultResponse.Success)
                            {
                                _listTradeSummary = resultResponse.Results;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves the empty list.
                Console.WriteLine("WebAPICalls GetWFOGetFutureTrades Error: " + ex.ToString());
            }

            return _listTradeSummary;
        }

        /// <summary>
        /// Lists past trades for the signed-in user. It returns an empty list on failure.
        /// </summary>
        public async Task<List<TradeSummary>> GetWFOGetPastTrades(int databaseID, string username, string password, bool isEncrypted)
        {
            List<TradeSummary> _listTradeSummary = new List<TradeSummary>();

            try
            {
                // Past trades endpoint on the trade controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MTrade/GetWFOGetPastTrades"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The same body as the future trades call.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // The same WFOTradeResponse envelope as the other trade lists.
                            var resultResponse = JsonConvert.DeserializeObject<WFOTradeResponse>(responseString);

                            // When the service reports no success, the method returns an empty
                            // list.
                            if (resultResponse.Success)
                            {
                                _listTradeSummary = resultResponse.Results;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the empty list is returned.
                Console.WriteLine("WebAPICalls GetWFOGetPastTrades Error: " + ex.ToString());
            }

            return _listTradeSummary;
        }

        /// <summary>
        /// Lists recently updated trades for the signed-in user. It returns an empty list on
        /// failure.
        /// </summary>
        public async Task<List<TradeSummary>> GetWFOGetRecentlyUpdatedTrades(int databaseID, string username, string password, bool isEncrypted)
        {
            List<TradeSummary> _listTradeSummary = new List<TradeSummary>();

            try
            {
                // Recently updated trades endpoint on the trade controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MTrade/GetWFOGetRecentlyUpdatedTrades"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The same credential-only body as the future and past trade calls.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // The same WFOTradeResponse envelope as the other trade lists.
                            var resultResponse = JsonConvert.DeserializeObject<WFOTradeResponse>(responseString);

                            // When the service reports no success, the method returns an empty
                            // list.
                            if (resultResponse.Success)
                            {
                                _listTradeSummary = resultResponse.Results;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves the empty list.
                Console.WriteLine("WebAPICalls GetWFOGetRecentlyUpdatedTrades Error: " + ex.ToString());
            }

            return _listTradeSummary;
        }

        /// <summary>
        /// Accepts a trade by its key. It returns "Saved", the server's failure message, or
        /// String.Empty.
        /// </summary>
        public async Task<string> PostWFOAcceptTrade(int databaseID, string username, string password, decimal tradeSK, bool isEncrypted)
        {
            // String.Empty marks an empty body or a caught exception.
            string _requestStatus = string.Empty;

            try
            {
                // Accepting is handled by the trade controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MTrade/PostWFOAcceptTrade"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The trade is identified by tradeSK, next to the credentials.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            tradeSK = tradeSK,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // A body that is the JSON literal null gives a null object, and
                            // reading FailureMessage throws into the catch.
                            var resultResponse = JsonConvert.DeserializeObject<WFOFailureMessageResponse>(responseString);
                            // An empty or missing FailureMessage is the success signal. Otherwise
                            // the server's message is returned as the result. String.Empty means
                            // no response body or an exception.
                            if (string.IsNullOrEmpty(resultResponse.FailureMessage))
                            {
                                _requestStatus = "Saved";
                            }
                            else
                            {
                                _requestStatus = resultResponse.FailureMessage;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and String.Empty is returned.
                Console.WriteLine("WebAPICalls PostWFOAcceptTrade Error: " + ex.ToString());
            }

            return _requestStatus;
        }

        /// <summary>
        /// Cancels a trade by its key. Unlike accept and decline, it reports a bool.
        /// </summary>
        public async Task<Boolean> PostWFOCancelTrade(int databaseID, string username, string password, decimal tradeSK, bool isEncrypted)
        {
            // False covers refusal, an empty body and exceptions.
            Boolean _requestStatus = false;

            try
            {
                // Cancelling is handled by the trade controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MTrade/PostWFOCancelTrade"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The same body as the accept and decline calls.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            tradeSK = tradeSK,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // The cancel response reuses WFOCancelRequestResponse, whose Results
                            // is text.
                            var resultResponse = JsonConvert.DeserializeObject<WFOCancelRequestResponse>(responseString);
                            Boolean parseResponse;
                            // Same rule as PostWFOCancelRequest: only a literal "true" in Results
                            // means the cancel went through.
                            Boolean.TryParse(resultResponse.Results, out parseResponse);
                            if (parseResponse)
                            {
                                _requestStatus = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and false is returned.
                Console.WriteLine("WebAPICalls PostWFOCancelTrade Error: " + ex.ToString());
            }

            return _requestStatus;
        }

        /// <summary>
        /// Declines a trade by its key. It returns "Saved", the server's failure message, or
        /// String.Empty.
        /// </summary>
        public async Task<String> PostWFODeclineTrade(int databaseID, string username, string password, decimal tradeSK, bool isEncrypted)
        {
            // String.Empty marks an empty body or a caught exception.
            String requestResult = String.Empty;

            try
            {
                // Declining is handled by the trade controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MTrade/PostWFODeclineTrade"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The same body as the accept and cancel calls.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            tradeSK = tradeSK,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        string responseString = streamReader.ReadToEnd();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // The same WFOFailureMessageResponse shape as the accept response.
                            var resultResponse = JsonConvert.DeserializeObject<WFOFailureMessageResponse>(responseString);
                            // Declining follows the accept convention: "Saved" when there is no
                            // failure message, otherwise the message itself.
                            if (string.IsNullOrEmpty(resultResponse.FailureMessage))
                            {
                                requestResult = "Saved";
                            }
                            else
                            {
                                requestResult = resultResponse.FailureMessage;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and String.Empty is returned.
                Console.WriteLine("WebAPICalls PostWFODeclineTrade Error: " + ex.ToString());
            }

            return requestResult;
        }

        /// <summary>
        /// Builds a decimal-keyed map of the employees available for trades. It is empty on
        /// failure.
        /// </summary>
        public async Task<Dictionary<Decimal, WFOEmployee>> GetWFOTradeEmployeeLookup(int databaseID, string username, string password, bool isEncrypted)
        {
            // Keyed by the employee key converted to decimal.
            Dictionary<Decimal, WFOEmployee> _empTradeDic = new Dictionary<decimal, WFOEmployee>();
            WFOTradeEmployees _empTrade = new WFOTradeEmployees();
            try
            {
                // The lookup posts to PostWFOEmployeeInfo on the employee controller, despite the
                // trade-focused method name.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MEmployee/PostWFOEmployeeInfo"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Only the credentials, isEncrypted and the database id are sent.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // A body that is the JSON literal null gives a null envelope, and
                                // the Success check throws into the catch.
                                WFOTradeEmployeeLookupResponse tradeEmployeeResponse = JsonConvert.DeserializeObject<WFOTradeEmployeeLookupResponse>(responseString);

                                if (tradeEmployeeResponse.Success)
                                {
                                    // The envelope's object replaces the placeholder, and its
                                    // Employees collection drives the loop.
                                    _empTrade = tradeEmployeeResponse.Results;
                                }
                                // When Success is false, _empTrade is the freshly constructed
                                // object, so the loop runs over whatever its Employees holds by
                                // default.
                                foreach (var _item in _empTrade.Employees)
                                {
                                    // Employee keys are converted to decimal so they match the
                                    // decimal SKs used elsewhere. When keys repeat, the first
                                    // employee is kept. A key that cannot be converted throws, the
                                    // whole lookup ends in the catch, and the employees added so
                                    // far are returned.
                                    if (!_empTradeDic.ContainsKey((Convert.ToDecimal(_item.Key))))
                                    {
                                        // The key is converted a second time for Add, giving the
                                        // same value that ContainsKey just checked.
                                        _empTradeDic.Add(Convert.ToDecimal(_item.Key), _item);
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The log label reads PostWFOSegmentCodeLookup, not this method's name.
                Console.WriteLine("WebAPICalls PostWFOSegmentCodeLookup Error: " + ex.ToString());
            }

            return _empTradeDic;
        }

        /// <summary>
        /// Creates a trade between two employees. It always returns a WFOCreateTradeResoponse
        /// instance, never null. Status is set only when the server answered with a parsable
        /// result.
        /// </summary>
        public async Task<WFOCreateTradeResoponse> PostWFOCreateTrade(int databaseID, string username, string password, WFOEmployee sourceUser, WFOEmployee targetUser, DateTime _fromDate, DateTime _toDate, string type, string _memo, bool isEncrypted)
        {
            // Returned as constructed when the call fails, the body is empty, or Results parses as
            // false.
            WFOCreateTradeResoponse _returnStatus = new WFOCreateTradeResoponse();
            try
            {
                // Trade creation endpoint on the trade controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MTrade/PostWFOCreateTrade"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The DateTime values are passed to Json.NET directly rather than
                        // preformatted, so they serialize in its default ISO 8601 form including
                        // the time. The two WFOEmployee objects are embedded as nested JSON
                        // objects.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            sourceUser = sourceUser,
                            targetUser = targetUser,
                            fromDate = _fromDate,
                            toDate = _toDate,
                            type = type,
                            memo = _memo,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // The same TradeRequestResult envelope as the full-day trade call.
                                // Here its Results text carries either a boolean or an error
                                // object.
                                TradeRequestResult createTradeResult = JsonConvert.DeserializeObject<TradeRequestResult>(responseString);
                                Boolean parseResult;

                                // Results is a string. "true" or "false" (case-insensitive) is
                                // read as the outcome. Anything else is treated as a JSON error
                                // object.
                                if (Boolean.TryParse(createTradeResult.Results, out parseResult))
                                {
                                    // A parsed "false" leaves _returnStatus in its freshly
                                    // constructed state, with nothing filled in.
                                    if (parseResult)
                                    {
                                        // Only a parsed true fills the fields. Message and
                                        // ErrorCode become empty strings rather than keeping their
                                        // constructed values.
                                        _returnStatus.Status = parseResult;
                                        _returnStatus.Message = String.Empty;
                                        _returnStatus.ErrorCode = String.Empty;
                                    }
                                }
                                else
                                {

                                    try
                                    {
                                        // The error payload is nested JSON inside the Results
                                        // string. A parse failure here is logged, and Status is
                                        // left as constructed.
                                        var _errorMessage = JsonConvert.DeserializeObject<WFOErrorMessage>(createTradeResult.Results);
                                        // Status is set to false before the error fields are read,
                                        // so it stays false even if reading them throws.
                                        _returnStatus.Status = false;
                                        if (_errorMessage != null)
                                        {
                                            // The server's message is copied only when the nested
                                            // error object was produced.
                                            _returnStatus.Message = _errorMessage.Message;
                                        }
                                        _returnStatus.ErrorCode = _errorMessage.ErrorCode;
                                    }
                                    catch (Exception ex)
                                    {
                                        // The inner log label names GetWFOGetOpenTrades, so log
                                        // entries from this path carry that name.
                                        Console.WriteLine("WebAPICalls GetWFOGetOpenTrades Error: " + ex.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Transport, HTTP and envelope parse failures are logged under this method's name.
                Console.WriteLine("WebAPICalls PostWFOCreateTrade Error: " + ex.ToString());
            }

            return _returnStatus;
        }
        /// <summary>
        /// Gets a List of all Alerts from WFO based on Employee/Supervisor
        /// </summary>
        /// <param name="databaseID"></param>
        /// <param name="empSk"></param>
        /// <param name="email"></param>
        /// <param name="lastNotificationDate"></param>
        /// <returns></returns>
        public async Task<List<Alert>> PostWFORetrieveNotifications(int databaseID, Decimal empSk, String email, DateTime lastNotificationDate)
        {
            // This method contains no await. The synchronous GetResponse means the whole call runs
            // on the caller's thread, and the returned task is already complete.
            List<Alert> retVal = new List<Alert>();

            try
            {
                // The WFO notification endpoint, reached with the same certificate and base URL as
                // the other WFM calls.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MNotification/GetWFONotificationList"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The same body as RetrieveNotifications. No username or password is sent
                        // despite the WFO endpoint.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            empSK = empSk,
                            email = email,
                            dateStamp = lastNotificationDate.ToString("o")
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                // Error statuses throw a WebException into the catch. A success code other than
                // 200 skips parsing and returns the empty list.
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        using (Stream stream = response.GetResponseStream())
                        {
                            using (StreamReader streamReader = new StreamReader(stream))
                            {
                                string responseString = streamReader.ReadToEnd();
                                if (!string.IsNullOrEmpty(responseString))
                                {
                                    // The same NotificationsResult envelope as
                                    // RetrieveNotifications.
                                    NotificationsResult notificationsResult = JsonConvert.DeserializeObject<NotificationsResult>(responseString);

                                    // When Success is false, the method returns an empty list.
                                    if (notificationsResult.Success)
                                    {
                                        retVal = notificationsResult.Results;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log label is GetWFONotificationList.
                Console.WriteLine("WebAPICalls GetWFONotificationList Error: " + ex.ToString());
            }

            return retVal;
        }

        /// <summary>
        /// Fetches which modules the signed-in user may use. It returns a freshly constructed
        /// WFOAllowedModule on any failure.
        /// </summary>
        public async Task<WFOAllowedModule> GetWFOAllowedModule(int databaseID, string username, string password, bool isEncrypted)
        {
            // A non-null placeholder that is returned unchanged on failure.
            WFOAllowedModule _modules = new WFOAllowedModule();

            try
            {
                // Allowed modules come from the employee controller.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MEmployee/GetWFOAllowedModule"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // Only the database id, the credentials and isEncrypted are sent.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // A body that is the JSON literal null gives a null envelope, and
                                // the Success check throws into the catch.
                                WFOAllowedModuleResponse _listModulesResponse = JsonConvert.DeserializeObject<WFOAllowedModuleResponse>(responseString);
                                // When Success is false, the freshly constructed WFOAllowedModule
                                // is returned rather than null.
                                if (_listModulesResponse.Success)
                                {
                                    _modules = _listModulesResponse.Results;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the placeholder is returned.
                Console.WriteLine("WebAPICalls GetWFOAllowedModule Error: " + ex.ToString());
            }

            return _modules;
        }

        /// <summary>
        /// Checks domain credentials against the WFM service through the ping-shaped response. A
        /// thrown exception also returns false.
        /// </summary>
        public async Task<Boolean> GetWFOAuthenticateDomainCredentials(int databaseID, string username, string password, bool isEncrypted)
        {
            // False for any failure, a non-success envelope, or a Results value that does not read
            // as true.
            Boolean _wfoPingResult = false;

            try
            {
                // Credential checking uses a WFO endpoint on the employee controller and answers
                // in the ping result shape.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(WfmWebSvcUrl + "/MEmployee/GetWFOAuthenticateDomainCredentials"));
                httpWebRequest.Method = "POST";
                httpWebRequest.ClientCertificates.Add(currentWfmWebSvcCert);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Timeout = Timeout;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        // The credentials travel in the JSON body with the isEncrypted flag that
                        // tells the server how to read the password.
                        var requestArgs = new
                        {
                            dbid = databaseID,
                            username = username,
                            password = password,
                            isEncrypted = isEncrypted
                        };

                        var requestArgsJ = JsonConvert.SerializeObject(requestArgs);

                        streamWriter.Write(requestArgsJ);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }
                using (WebResponse response = await httpWebRequest.GetResponseAsync().ConfigureAwait(false))
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream))
                        {
                            string responseString = streamReader.ReadToEnd();
                            if (!string.IsNullOrEmpty(responseString))
                            {
                                // The envelope is read as a PingResult, so Success and Results are
                                // the only fields consulted.
                                var pingResult = JsonConvert.DeserializeObject<PingResult>(responseString);
                                if (pingResult.Success)
                                {
                                    // Results is compared as lower-cased text, so boolean true,
                                    // "True" and "true" all pass. Anything else, including a
                                    // non-success envelope, yields false.
                                    _wfoPingResult = ((pingResult.Results).ToString().ToLower() == "true") ? true : false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A null Results makes ToString throw, and the failure is logged here with false
                // as the result.
                Console.WriteLine("WebAPICalls GetWFOAuthenticateDomainCredentials Error: " + ex.ToString());
            }

            return _wfoPingResult;
        }

#endregion

    }
}
