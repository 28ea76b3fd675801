/*
 * Sends prescription requests to the DMED service and turns its answers into MethodResult error
 * messages. IssuePrescription reads a sale's stored prescriptions from the kassa database and
 * issues each one with a PUT. CheckIssue builds the same kind of body from a single on-screen
 * prescription model and POSTs it to the check endpoint. Both pick one drug identifier in a fixed
 * order and send through the shared DmedApiClient singleton. Both log the request and response
 * with its SaveLog and record failures as messages rather than exceptions.
 */
using BelriRa.Views.DMED;
using BelriRa.Views.DMED.Models;
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using System.Linq;
using LanvoLix.Models.Documents.DMEDs;

namespace BelriRa.Views.DMED
{
    /// <summary>
    /// Minimal shape of a DMED error body; DmedApiClient.CreateException reads only its message
    /// field from 404 responses.
    /// </summary>
    public class DMEDBaseRespose
    {
        public string message { get; set; }
    }
    public class DMEDManager
    {
        /// <summary>
        /// Issues every prescription stored against the sale that has a non-empty PrescriptionId,
        /// one request per prescription, in query order. An unknown sale id returns a result
        /// holding a single error. A sale with no matching prescriptions sends nothing and still
        /// finishes the result.
        /// </summary>
        public MethodResult IssuePrescription(Guid saleId)
        {
            var output = new MethodResult();
            using (var _dbContexDb = KassaContextFactory.CreateContext())
            {
                var sale = _dbContexDb.Sales.FirstOrDefault(a => a.Id == saleId);
                if (sale == null)
                {
                    output.ErrorMessages.Add($"Чек не найден");
                    return output;
                }
                // Both the empty-string and null checks are needed: rows without a DMED
                // prescription id have nothing to issue against and are skipped, not reported.
                var prescriptions = _dbContexDb.DmedPrescriptions.Where(a => a.SaleId == saleId && a.PrescriptionId != "" && a.PrescriptionId != null).ToList();
                foreach (var item in prescriptions)
                {
                    // Price is truncated to a whole number by the int cast, so 1500.75 is sent as
                    // 1500.
                    var requestBody = new PrescriptionIssueRequestBody();

                    //ручные данные
                    requestBody.drug_amount = item.drug_amount;
                    requestBody.issued_by_full_name = item.issued_by_full_name;

                    //данные из Таблицы Дмед Рецепта
                    requestBody.price = (int)item.price;

                    //данные из Кассовой программы
                    requestBody.pharmacy_id = AppStateManager.DMED.PharmacyId;

                    // Exactly one drug identifier is sent, in this order of preference:
                    // uzpharminfo_id, then marking_code, then serial_number with gtin, which count
                    // only as a pair. A row with, say, a gtin but no serial number falls to the
                    // else branch.
                    if (item.uzpharminfo_id.HasValue) //если на рецепте есть Uzpharminfo
                    {
                        requestBody.uzpharminfo_id = item.uzpharminfo_id;
                    }
                    else if (!string.IsNullOrEmpty(item.marking_code))// маркировка (Честный знак) на препарат есть
                    {
                        requestBody.marking_code = item.marking_code;
                    }
                    else if (!string.IsNullOrEmpty(item.serial_number) && !string.IsNullOrEmpty(item.gtin)) //если придет свой Реестр Кодов Маркировки
                    {
                        requestBody.serial_number = item.serial_number;
                        requestBody.gtin = item.gtin;
                    }
                    else
                    {
                        // Stopping here returns without EndExecute, and any prescriptions earlier
                        // in the list have already been sent to DMED.
                        var text = $"Обязательный параметр для поиска препарата не найден:{Environment.NewLine}" +
                                   $"Uzpharmingo_id-{item.uzpharminfo_id}{Environment.NewLine}" +
                                   $"marking_code-{item.marking_code}{Environment.NewLine}" +
                                   $"gtin-{item.gtin}{Environment.NewLine}" +
                                   $"serial_number-{item.serial_number}";
                        output.ErrorMessages.Add(text);
                        return output;
                    }

                    // Ignoring nulls keeps the identifiers that were not chosen out of the JSON,
                    // so DMED sees only the one set above.
                    var jsonRequestContent = Newtonsoft.Json.JsonConvert.SerializeObject(requestBody, new JsonSerializerSettings()
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                        NullValueHandling = NullValueHandling.Ignore
                    });

                    var content = new StringContent(jsonRequestContent, Encoding.UTF8, "application/json");

                    var requestUrl = $"prescription/issue?id={item.PrescriptionId}";
                    // The call blocks on Result until the response arrives; the prescription id
                    // goes in the query string while the body carries the issue details.
                    var result = DmedApiClient.Instance.Client.PutAsync(requestUrl, content).Result;
                    var responceContent = result.Content.ReadAsStringAsync().Result;

                    //Save Request
                    {
                        // Request and response text are parsed back into JSON objects so the log
                        // nests them as structured data, not escaped strings. A response body that
                        // is not JSON makes this throw before any error is recorded; an empty body
                        // is logged as null.
                        var saveObject = new
                        {
                            Info = new
                            {
                                EntityName = "PrescriptionIssue",
                                Url = DmedApiClient.Instance.Client.BaseAddress?.ToString() + requestUrl,
                                Timestamp = DateTimeOffset.Now,
                                HttpStatusCode = (int)result.StatusCode
                            },
                            Data = new
                            {
                                Request = JsonConvert.DeserializeObject(jsonRequestContent),
                                Response = JsonConvert.DeserializeObject(responceContent)
                            }
                        };
                        DmedApiClient.Instance.SaveLog(JsonConvert.SerializeObject(saveObject, Formatting.Indented));
                    }

                    // A failed issue only adds a message and the loop moves on, so one result can
                    // carry an error for each rejected prescription.
                    if (!result.IsSuccessStatusCode)
                    {
                        // The error body is read through the same response type whatever the
                        // status code; the null-conditional covers an empty body, which yields a
                        // null object.
                        var responce = JsonConvert.DeserializeObject<PrescriptionIssueResponce200and404>(responceContent);

                        var messageDmed = responce?.message;

                        output.ErrorMessages.Add($"Ошибка от DMED Фонда!{Environment.NewLine}{messageDmed}{Environment.NewLine}{$"Uzpharmingo_id-{requestBody.uzpharminfo_id}"}{Environment.NewLine}" +
                                            $"marking_code-{requestBody.marking_code}{Environment.NewLine}" +
                                            $"gtin-{requestBody.gtin}{Environment.NewLine}" +
                                            $"serial_number-{requestBody.serial_number}");

                    }
                }
            }
            output.EndExecute();
            return output;
        }
        /// <summary>
        /// Checks one prescription with DMED without touching the database. Unlike
        /// IssuePrescription it sends no issued_by_full_name, uses POST to the check endpoint, and
        /// adds the raw response body to its error message.
        /// </summary>
        public MethodResult CheckIssue(BelriRa.Views.SaleView.PrescriptionInfoModel prescriptionInfo)
        {
            var output = new MethodResult();
            var requestBody = new PrescriptionIssueRequestBody();

            //ручные данные
            requestBody.drug_amount = prescriptionInfo.drug_amount;

            //данные из Таблицы Дмед Рецепта
            requestBody.price = (int)prescriptionInfo.price;

            //данные из Кассовой программы
            requestBody.pharmacy_id = AppStateManager.DMED.PharmacyId;

            // Same identifier order as IssuePrescription: uzpharminfo_id, then marking_code, then
            // serial_number with gtin together; with none of them no request is sent.
            if (prescriptionInfo.uzpharminfo_id.HasValue) //если на рецепте есть Uzpharminfo
            {
                requestBody.uzpharminfo_id = prescriptionInfo.uzpharminfo_id;
            }
            else if (!string.IsNullOrEmpty(prescriptionInfo.marking_code))// маркировка (Честный знак) на препарат есть
            {
                requestBody.marking_code = prescriptionInfo.marking_code;
            }
            else if (!string.IsNullOrEmpty(prescriptionInfo.serial_number) && !string.IsNullOrEmpty(prescriptionInfo.gtin)) //если придет свой Реестр Кодов Маркировки
            {
                requestBody.serial_number = prescriptionInfo.serial_number;
                requestBody.gtin = prescriptionInfo.gtin;
            }
            else
            {
                var text = $"Обязательный параметр для поиска препарата не найден:{Environment.NewLine}" +
                           $"Uzpharmingo_id-{prescriptionInfo.uzpharminfo_id}{Environment.NewLine}" +
                           $"marking_code-{prescriptionInfo.marking_code}{Environment.NewLine}" +
                           $"gtin-{prescriptionInfo.gtin}{Environment.NewLine}" +
                           $"serial_number-{prescriptionInfo.serial_number}";
                output.ErrorMessages.Add(text);
                return output;
            }

            var jsonRequestContent = Newtonsoft.Json.JsonConvert.SerializeObject(requestBody, new JsonSerializerSettings()
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore
            });

            var requestUrl = $"prescription/check?id={prescriptionInfo.PrescriptionId}";
            var content = new StringContent(jsonRequestContent, Encoding.UTF8, "application/json");
            // Blocks until DMED answers; a transport failure surfaces as an exception from Result
            // rather than as an error message.
            var result = DmedApiClient.Instance.Client.PostAsync(requestUrl, content).Result;
            var responceContent = result.Content.ReadAsStringAsync().Result;

            //Save Request
            {
                var saveObject = new
                {
                    Info = new
                    {
                        EntityName = "PrescriptionCheck",
                        Url = DmedApiClient.Instance.Client.BaseAddress?.ToString() + requestUrl,
                        Timestamp = DateTimeOffset.Now,
                        HttpStatusCode = (int)result.StatusCode
                    },
                    Data = new
                    {
                        Request = JsonConvert.DeserializeObject(jsonRequestContent),
                        Response = JsonConvert.DeserializeObject(responceContent)
                    }
                };
                DmedApiClient.Instance.SaveLog(JsonConvert.SerializeObject(saveObject, Formatting.Indented));
            }

            if (!result.IsSuccessStatusCode)
            {
                var responce = JsonConvert.DeserializeObject<PrescriptionIssueResponce200and404>(responceContent);

                var messageDmed = responce?.message;

                // The full response text is appended after DMED's message, so the user also sees
                // details the message field leaves out.
                output.ErrorMessages.Add("Ошибка от DMED Фонда!" +
                                         Environment.NewLine +
                                         messageDmed + Environment.NewLine +
                                         responceContent +
                                         $"{Environment.NewLine}Uzpharmingo_id-{requestBody.uzpharminfo_id}{Environment.NewLine}" +
                                                   $"marking_code-{requestBody.marking_code}{Environment.NewLine}" +
                                                   $"gtin-{requestBody.gtin}{Environment.NewLine}" +
                                                   $"serial_number-{requestBody.serial_number}");
            }
            output.EndExecute();
            return output;
        }
    }
}
