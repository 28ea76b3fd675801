using Newtonsoft.Json;
using System.Linq;

namespace BelriRa
{
    public static class AppConfigManager
    {
        private static string configFile = "SavedConfig.json";
        private static AppConfigParams appConfig = new AppConfigParams();
        private static bool inputFromBarcodeDevice = false;
        private static bool changeOwnerOnPayment = true;

        /// <summary>
        /// Loads the application configuration from the configuration file.
        /// </summary>
        public static void Init()
        {
            // A missing file keeps the current model. Content that deserializes to null is
            // replaced with default parameters, so Model is never left null.
            if(System.IO.File.Exists(configFile))
            {
                var jsonString = System.IO.File.ReadAllText(configFile);
                if(string.IsNullOrEmpty(jsonString))
                {
                    // This default is overwritten by the deserialize call just below. For empty
                    // text, that call returns null, and the null check that follows restores the
                    // defaults.
                    Model = new AppConfigParams();
                }
                Model = JsonConvert.DeserializeObject<AppConfigParams>(jsonString);
            }
            if (Model == null)
                Model = new AppConfigParams();
        }

        /// <summary>
        /// Saves the current configuration model to the configuration file.
        /// </summary>
        public static void Save()
        {
            string json = JsonConvert.SerializeObject(Model, Formatting.Indented);
            System.IO.File.WriteAllText(configFile, json);

            // Reloading from disk right after writing makes Model the deserialized copy of the
            // saved file. References to the old Model object are no longer the live configuration.
            Init();
        }

        /// <summary>
        /// Gets or sets the application configuration model.
        /// </summary>
        public static AppConfigParams Model
        {
            get
            {
                return appConfig;
            }
            set
            {
                appConfig = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the input is from a barcode device. Default value is false.
        /// </summary>
        public static bool InputFromBarcodeDevice
        {
            get
            {
                return inputFromBarcodeDevice;
            }
            set
            {
                inputFromBarcodeDevice = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the owner changes on payment. Default value is true.
        /// </summary>
        public static bool ChangeOwnerOnPayment
        {
            get
            {
                return changeOwnerOnPayment;
            }
            set
            {
                changeOwnerOnPayment = value;
            }
        }
    }
}
