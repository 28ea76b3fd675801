/*
 * Keeps product classification codes in the local database in line with a remote lookup service,
 * and records when that sync last ran. Check first validates the supplied fallback code against
 * the service. It then walks each stock batch with positive quantity, either assigning the
 * fallback or replacing the stored code with the one the service returns. Progress and tallies are
 * exposed through counter properties updated during the loop. On completion the current time is
 * written to a JSON file, which the constructor, getDate and the static CanWorkWithMXIK read to
 * judge when the last sync happened.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using LanvoLix;
using LanvoLix.Models.Refs;
using BelriRa.Views.RestView;
using System.IO;
using System.Data.Entity.Migrations;

namespace BelriRa.Views.VirtualPOS
{
    public class MxikSycerViewModel : BaseViewModel
    {
        /// <summary>
        /// Shared by every instance, so the constructor sets its base address only while it is
        /// still unset.
        /// </summary>
        private static HttpClient client = new HttpClient();

        private int updatedCount;
        public int UpdatedCount
        {
            get { return updatedCount; }
            set
            {
                updatedCount = value;
            }
        }

        private int checkCounter;
        public int CheckCounter
        {
            get { return checkCounter; }
            set
            {
                checkCounter = value;
            }
        }

        private int deletedCounter;
        public int DeletedCounter
        {
            get { return deletedCounter; }
            set
            {
                deletedCounter = value;
            }
        }

        private int processCount;
        public int ProcessCount
        {
            get { return processCount; }
            set
            {
                processCount = value;

            }
        }

        /// <summary>
        /// Relative path, so the timestamp file is read and written in the process's current
        /// working directory.
        /// </summary>
        private static string fileDir = "SycerDate.json";
        private DateTime? lastCheckDate;
        public DateTime? LastCheckDate
        {
            get { return lastCheckDate; }
            set { lastCheckDate = value; }
        }



        public MxikSycerViewModel(ISynchronizeInvoke SynchronizeInvoke = null) : base(SynchronizeInvoke)
        {
            LastCheckDate = getDate();
            if (client.BaseAddress == null)
                client.BaseAddress = new Uri(AppConfigManager.Model.MxikUrl + "/api/count");
            // Cleared before adding so repeated construction never piles up duplicate Accept
            // entries on the shared client.
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
        }




        /// <summary>
        /// Blocks on both the request and the body read, then deserializes the JSON text into T;
        /// the lookup value always travels as the barCode query parameter.
        /// </summary>
        public T Get<T>(string endpoint, string param)
        {
            string result = client.GetAsync($"{endpoint}?barCode={param}").Result.Content.ReadAsStringAsync().Result;
            return JsonConvert.DeserializeObject<T>(result);

        }
        public void Check(string defaulMxik)
        {            
            MxikResponse mxik = Get<MxikResponse>(AppConfigManager.Model.MxikUrl + "/api/count", defaulMxik);

            // Rejects the fallback code before any database work when the status isn't 200 or the
            // payload code is -1 or -2, leaving counters and data untouched.
            if (mxik.code != 200 || mxik?.data?.code == -2 || mxik?.data?.code == -1)
                throw new Exception("Неверный Код Масюлотчи.");

            CheckCounter = 0;
            UpdatedCount = 0;
            DeletedCounter = 0;
            ProcessCount = 0;

            using (var context = DbContext())
            {
                var items = new BatchRestService(context).Rest.
                 Where(w => w.Quantity > 0).ToList();                

                foreach (var item in items)
                {
                    CheckCounter++;

                    // Whole-number percentage, truncated: item 1 of 3 gives 0.333 → 33, the last
                    // item gives 100; Count is at least 1 inside the loop, so the division is
                    // never by zero.
                    decimal process = (decimal)CheckCounter / (decimal)items.Count;


                    ProcessCount = (int)(process * 100);

                    var product = context.Products.FirstOrDefault(x => x.Id == item.ProductId);

                    // A batch with no stored code gets the fallback without querying the service.
                    if (string.IsNullOrEmpty(item.ProductMXIK))
                    {
                        UpdatedCount++;
                        var m = new ProductMXIK
                        {
                            ProductId = product.Id,
                            MXIK = defaulMxik,
                        };
                        context.ProductMXIKs.AddOrUpdate(m);
                        // Saved per item, so changes made before an exception partway through stay
                        // committed.
                        context.SaveChanges();
                    }
                    else
                    {
                        // The stored code itself is sent as the barCode value to be checked.
                        var barCode = Get<MxikResponse>(AppConfigManager.Model.MxikUrl + "/api/count", item.ProductMXIK);

                        string barcodeMxik = barCode.data?.mxikCode;

                        // When the lookup fails, the fallback is used instead, so a stored code
                        // that the service rejects is overwritten with the default.
                        if (barCode.code != 200 || barCode?.data?.code == -2 || barCode?.data?.code == -1)
                            barcodeMxik = defaulMxik;


                        // Any mismatch writes the code the service returned, or the default when the lookup failed.
                        if (barcodeMxik != item.ProductMXIK)
                        {
                            var m = new ProductMXIK
                            {
                                ProductId = product.Id,
                                MXIK = barcodeMxik ?? defaulMxik,
                            };
                            context.ProductMXIKs.AddOrUpdate(m);
                            context.SaveChanges();
                            UpdatedCount++;
                        }
                    }
                }            
            }

            // Reached only after the whole loop completes; an exception earlier leaves the
            // previous sync time in place.
            File.WriteAllText(fileDir, JsonConvert.SerializeObject(DateTime.Now));
            LastCheckDate = getDate();
        }

        /// <summary>
        /// True only when the file exists and its time is less than one whole day old: 23h59m
        /// elapsed gives Days 0 and passes, while 24h gives 1 and fails.
        /// </summary>
        public static bool CanWorkWithMXIK()
        {
            if (!File.Exists(fileDir))
                return false;

            DateTime date = JsonConvert.DeserializeObject<DateTime>(File.ReadAllText(fileDir));

            if ((DateTime.Now - date).Days >= 1)
                return false;

            return true;
        }

        /// <summary>
        /// Null when no sync has been recorded yet; otherwise the stored timestamp.
        /// </summary>
        private DateTime? getDate()
        {
            if (!File.Exists(fileDir))
                return null;
            return JsonConvert.DeserializeObject<DateTime>(File.ReadAllText(fileDir));
        }
    }

}
