// Stands in for the MXIK lookup (mahsulotinfo): GET api/count?barCode= answers whether a product class code (MXIK) is valid.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ServiceStandIns
{
    static class Mxik
    {
        /// <summary>
        /// Well-formed codes withdrawn from the classifier.
        /// </summary>
        static readonly HashSet<string> withdrawn = new HashSet<string> { "03004001001000000", "03004001002000000" };

        public static void Register()
        {
            // A code is 17 digits; a malformed one is unknown (-1), a withdrawn one inactive (-2).
            Program.Map("GET", "api/count", r =>
            {
                var code = r.Query["barCode"] ?? "";
                if (!Regex.IsMatch(code, @"^\d{17}$"))
                    return new Reply(new { code = 200, success = true, data = new { code = -1, mxikCode = code } });
                if (withdrawn.Contains(code))
                    return new Reply(new { code = 200, success = true, data = new { code = -2, mxikCode = code, isActive = "false" } });
                return new Reply(new
                {
                    code = 200, success = true,
                    data = new { code = 0, mxikCode = code, isActive = "true", packageNames = new[] { new { code = (int?)int.Parse(code.Substring(11, 6)), mxikCode = code, nameRu = "штука", nameUz = "dona", nameLat = "dona", packageType = "1" } } }
                });
            });
        }
    }
}
