/*
 * Holds three settings values, an enabled flag plus two strings, as plain get/set properties that
 * the view model beside it saves to and loads from a file.
 */
namespace BelriRa.Views.UDS
{
    public class UDSSettings
    {
        private bool _IsEnabled;
        private string _APIKey;
        private string _CompanyId;

        public bool IsEnabled
        {
            get
            {
                return _IsEnabled;
            }
            set
            {
                _IsEnabled = value;
            }
        }

        public string APIKey
        {
            get
            {
                return _APIKey;
            }
            set
            {
                _APIKey = value;
            }
        }

        public string CompanyId
        {
            get
            {
                return _CompanyId;
            }
            set
            {
                _CompanyId = value;
            }
        }

        /// <summary>
        /// A new instance starts disabled, and both strings stay null until they are set or loaded.
        /// </summary>
        public UDSSettings()
        {
            IsEnabled = false;
        }
    }
}
