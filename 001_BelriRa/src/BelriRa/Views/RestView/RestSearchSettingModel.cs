/*
 * Holds the search settings that RestSearchSettingsViewModel writes to a JSON file and reads back.
 * They are the search style, the field list, a search mode and two numeric limits.
 */
using System.Collections.Generic;

namespace BelriRa.Views.RestView
{
    
    
    public class RestSearchSettingModel
    {

        private bool _isClassicSearch;
        /// <summary>
        /// The constructor leaves this null. LoadSelectedFields fills it when no file exists, while
        /// data read from a file may leave it null.
        /// </summary>
        private List<RestModelFieldSelectModel> _fields;
        private SearchMode _searchMode;
        private int _showTopCount;
        private int _responseTime;

        /// <summary>
        /// Defaults are classic search on, ShowTopCount 20 and ResponseTime 600. SearchMode keeps
        /// the enum's zero value and Fields stays null.
        /// </summary>
        public RestSearchSettingModel()
        {
            
            _isClassicSearch = true;
            _showTopCount = 20;
            _responseTime = 600;
            
            
            
        }

        public bool IsClassicSearch
        {
            get => _isClassicSearch;
            set => _isClassicSearch = value;
        }

        public List<RestModelFieldSelectModel> Fields
        {
            get => _fields;
            set => _fields = value;
        }

        public SearchMode SearchMode
        {
            get => _searchMode;
            set => _searchMode = value;
        }

        public int ShowTopCount
        {
            get => _showTopCount;
            set => _showTopCount = value;
        }

        public int ResponseTime
        {
            get => _responseTime;
            set => _responseTime = value;
        }
    }
}
