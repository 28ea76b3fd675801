/*
 * Sends monitoring events to a remote HTTP endpoint, either at once or through a folder of JSON
 * files that serves as a queue. WriteForSend writes one file per event, and ReadToSend, started
 * once by the first read of Manager, wakes every minute, posts each queued file through PostData
 * and deletes the file only after a successful post. PostDataAsync skips the folder and posts
 * directly on the caller's thread. All instances share one static HttpClient, and every failure is
 * passed to WriteErrorToFile instead of reaching the caller.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NordaRo.Helpers;

namespace BelriRa
{
    public class MonitorRenriren
    {
        private static MonitorRenriren _monitorRenriren;
        protected readonly string url;
        private string workingFolder;
        private static HttpClient client;
        /// <summary>
        /// The first read creates the instance and starts the endless ReadToSend loop on a separate
        /// task; later reads return that same instance without starting another loop.
        /// </summary>
        public static MonitorRenriren Manager
        {
            get
            {
                if (_monitorRenriren == null)
                {
                    _monitorRenriren = new MonitorRenriren();
                    Task.Factory.StartNew(() => _monitorRenriren.ReadToSend());
                }
                return _monitorRenriren;
            }
        }

        /// <summary>
        /// A single HttpClient is created per process and reused for every post by every instance.
        /// </summary>
        static MonitorRenriren()
        {            
            client = new HttpClient();
        }

        /// <summary>
        /// The storage folder is a relative path, so it resolves against the process's current
        /// working directory.
        /// </summary>
        public MonitorRenriren()
        {
            url = "https://tgapi.renriren.uz/api/monitor/post";
            workingFolder = "MonitorStorage";
        }

        /// <summary>
        /// Exceptions for a single file are caught inside the loop. An exception outside that
        /// per-file handling, such as a failure to create or list the folder, reaches the outer
        /// catch and ends the loop for good, and the method then returns a completed task.
        /// </summary>
        internal Task ReadToSend()
        {
            try
            {
                // Runs for the life of the process; a failed post or unreadable file is logged
                // and left on disk for the next pass.
                while (true)
                {
                    // Checked on every pass, so the loop keeps working if the folder is removed
                    // while the program runs.
                    if (!Directory.Exists(workingFolder))
                    {
                        Directory.CreateDirectory(workingFolder);
                    }

                    DirectoryInfo directory = new DirectoryInfo(workingFolder);
                    // The pattern matches the names that WriteForSend produces, so other files in
                    // the folder are ignored.
                    foreach (FileInfo fileInfo in directory.GetFiles("*_monitor_request.json"))
                    {
                        try
                        {
                            MonitorRequest request = JsonConvert.DeserializeObject<MonitorRequest>(File.ReadAllText(fileInfo.FullName));
                            PostData(request);
                            // Reached only when PostData returns without throwing; a rejected post
                            // keeps the file for the next pass.
                            File.Delete(fileInfo.FullName);
                        }
                        catch (Exception exc)
                        {
                            exc.WriteErrorToFile();
                        }
                    }

                    // Blocks the task's thread for 60 seconds between scans.
                    Thread.Sleep(60000);
                }
            }
            catch (Exception exc)
            {
                exc.WriteErrorToFile();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Blocks on .Result for both the request and the body. It throws the raw body when the
        /// HTTP status is not a success, and the joined messages when the body parses with
        /// succeeded false.
        /// </summary>
        private void PostData(MonitorRequest request)
        {
            // The base address is set only once; posting to "" then targets the base address
            // itself.
            if (client.BaseAddress == null)
            {
                client.BaseAddress = new Uri(url);
            }
            // The Accept list is cleared before adding, so repeated calls leave exactly one JSON
            // entry.
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            StringContent content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            HttpResponseMessage httpResponseMessage = client.PostAsync("", content).Result;
            string result = httpResponseMessage.Content.ReadAsStringAsync().Result;
            if (!httpResponseMessage.IsSuccessStatusCode)
            {
                throw new Exception(result);
            }

            MonitorBaseRsponce monitorBaseRsponce = JsonConvert.DeserializeObject<MonitorBaseRsponce>(result);
            if (!monitorBaseRsponce.succeeded)
            {
                throw new Exception(monitorBaseRsponce.GetAllMessage());
            }
        }

        /// <summary>
        /// If exception is null, ToString throws, the error is logged and no file is written.
        /// </summary>
        public void WriteForSend(MonitorEventType monitorEventType, string source, Exception exception)
        {
            try
            {
                MonitorRequest monitorRequest = new MonitorRequest();
                monitorRequest.source = source + " | " + AppStateManager.Domain;
                monitorRequest.message = exception.ToString();
                monitorRequest.type = monitorEventType;
                if (!Directory.Exists(workingFolder))
                {
                    Directory.CreateDirectory(workingFolder);
                }

                string contents = JsonConvert.SerializeObject(monitorRequest, Formatting.Indented);
                // With ticks 123 the path is "MonitorStorage\-123_monitor_request.json"; two
                // events in the same tick share a name, and the later write replaces the earlier
                // one.
                File.WriteAllText(string.Format("{0}\\-{1}_monitor_request.json", workingFolder, DateTime.Now.Ticks), contents);
            }
            catch (Exception exc)
            {
                exc.WriteErrorToFile();
            }
        }

        /// <summary>
        /// Runs synchronously despite its name and returns an already completed task; a failed post
        /// is logged and not queued for retry.
        /// </summary>
        public Task PostDataAsync(MonitorEventType monitorEventType, string source, string message)
        {
            try
            {
                MonitorRequest request = new MonitorRequest();
                request.source = source + " | " + AppStateManager.Domain;
                request.message = message;
                request.type = monitorEventType;
                PostData(request);
            }
            catch (Exception exc)
            {
                exc.WriteErrorToFile();
            }

            return Task.CompletedTask;
        }
    }
}
