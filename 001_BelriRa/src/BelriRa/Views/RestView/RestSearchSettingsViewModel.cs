/*
 * Loads, saves and deletes the search settings as JSON in a text file under the application's
 * startup directory. Load reads that file, or a four-field default when it is absent. It then
 * rebuilds the field list from a fixed list of sixteen columns, marking selected exactly those
 * whose Name appears in the loaded list. Save trims Model.Fields to the selected entries and
 * writes the whole model, so the file stores only chosen fields. Save reads Model.Fields, which
 * the constructor's model leaves null until Load or a caller sets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelriRa.Views.RestView
{
    public class RestSearchSettingsViewModel : BaseViewModel
    {
    
        private RestSearchSettingModel _model;
        /// <summary>
        /// Folder that holds the settings file. Save creates it when missing.
        /// </summary>
        private readonly string _userDataFilePath;

        public RestSearchSettingsViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            
            
            _userDataFilePath = Path.Combine(Application.StartupPath, "RenriRen");  
            Model = new RestSearchSettingModel();
          
           
        }


        /// <summary>
        /// Calls EnumHelper.GenerateSource on every read of this property rather than keeping the
        /// result.
        /// </summary>
        public List<SourceForEnum<SearchMode>> SearchMods => EnumHelper.GenerateSource<SearchMode>();

        public RestSearchSettingModel Model
        {
            get => _model;
            set => _model = value;
        }

        public void Load()
        {
            // The Model setter raises no notification itself, so Load raises one for Model
            // explicitly after replacing it.
            Model = LoadData();
            RaisePropertyChanged(nameof(Model));
        }




        private RestSearchSettingModel LoadData()
        {
            
            
            var typeName = GetFilePath(typeof(RestSearchSettingModel));
            var loadedSettings = LoadSelectedFields(typeName);


            // Only the saved names are used; saved captions and types are discarded.
            var selectedFields = loadedSettings.Fields?.Select(f => f.Name)
                .ToList();
            // False when the list is null or empty, since the lifted comparison with null yields
            // false. In that case every field ends up unselected.
            var containsKey = selectedFields?.Count > 0;

            // Fixed column list that sets the order and captions. Its IsSelected flags are
            // replaced below by membership in the loaded names, and FieldType stays null for each
            // entry.
            var defaultFields = new List<RestModelFieldSelectModel>()

            {
                new RestModelFieldSelectModel() {DisplayName = "ID", Name = "ID", IsSelected = true},
                new RestModelFieldSelectModel() {DisplayName = "PKod", Name = "PKod", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Доза", Name = "PKolKor", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Наименование (лат)", Name = "NameLat", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Старая Цена", Name = "OldPrice", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Аптека", Name = "NameAp", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Город", Name = "City", IsSelected = true},
                new RestModelFieldSelectModel() {DisplayName = "Производитель", Name = "FactoryName", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Сер", Name = "Series", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Информация", Name = "OstInfo", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Штрих-код", Name = "Barcode", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Закупочная цена", Name = "PriceBuy", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Наименование", Name = "ProductName", IsSelected = true},
                new RestModelFieldSelectModel()
                    {DisplayName = "Процент скидки", Name = "Percentdis", IsSelected = false},
                new RestModelFieldSelectModel() {DisplayName = "Цена", Name = "PriceSales", IsSelected = true},
                new RestModelFieldSelectModel() {DisplayName = "Наценка", Name = "Markup", IsSelected = false}
            };  
            
            // Example: a file listing ID and City yields all sixteen entries with only ID and City
            // selected. A saved name absent from the default list is dropped, and the name match
            // is case-sensitive.
            loadedSettings.Fields = defaultFields.Select(item => new RestModelFieldSelectModel()
            {
                Name = item.Name,
                DisplayName = item.DisplayName,
                FieldType = item.FieldType,
                IsSelected = containsKey ? selectedFields.Contains(item.Name) : false  
            }).ToList();


            // Search style, mode and limits come from the loaded settings unchanged.
            return loadedSettings;
        }

        /// <summary>
        /// Returns the text of the property's DisplayName attribute, or the property name when it
        /// has no such attribute.
        /// </summary>
        private static string GetDisplayName(PropertyInfo propertyInfo)
        {
            
            var attribute = propertyInfo.GetCustomAttribute<DisplayNameAttribute>();
            return attribute?.DisplayName ?? propertyInfo.Name;
        }
        
        
        
        

        public void Save()
        {
            var typeName = GetFilePath(typeof(RestSearchSettingModel));

            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(_userDataFilePath);
            
            // This replaces Model.Fields in memory too, so after saving the model holds only
            // selected entries until Load runs again.
            Model.Fields = Model.Fields.Where(a=>a.IsSelected).ToList();

            var jsonString = JsonConvert.SerializeObject(Model);
            // WriteAllText replaces any earlier file content.
            File.WriteAllText(typeName, jsonString);
        }

        private string GetFilePath(Type type)
        {
            // The file name comes from the type name, giving RestSearchSettingModel.txt inside the
            // settings folder.
            return Path.Combine(_userDataFilePath, $"{type.Name}.txt");
        }
        
        
        
        /// <summary>
        /// With no file, returns default settings whose Fields hold four selected entries: ID,
        /// City, ProductName and PriceSales. Otherwise it deserializes the file, and a null result
        /// becomes a new model with constructor defaults.
        /// </summary>
        public RestSearchSettingModel LoadSelectedFields(string filePath)
        {
            if (!File.Exists(filePath))
            {
                
                var securitySettingModel = new RestSearchSettingModel()
                {
                    Fields = new List<RestModelFieldSelectModel>()
                };
               
                
                
                var users = new List<RestModelFieldSelectModel>() 
                {
                    new RestModelFieldSelectModel() {DisplayName = "ID", Name = "ID", IsSelected = true},
                    new RestModelFieldSelectModel() {DisplayName = "Город", Name = "City", IsSelected = true},
                    new RestModelFieldSelectModel() {DisplayName = "Наименование", Name = "ProductName", IsSelected = true},
                    new RestModelFieldSelectModel() {DisplayName = "Цена", Name = "PriceSales", IsSelected = true}
                }; 
                    
                securitySettingModel.Fields.AddRange(users);  

                return securitySettingModel;
                
            }
            
            var jsonString = File.ReadAllText(filePath);
            return JsonConvert.DeserializeObject<RestSearchSettingModel>(jsonString) ?? new RestSearchSettingModel();
          
        }
        
        /// <summary>
        /// Removes the settings file if present, so the next Load falls back to the four default
        /// fields. The Model in memory is not changed.
        /// </summary>
        public void DeleteConfig()
        {
            var typeName = GetFilePath(typeof(RestSearchSettingModel));

            if (File.Exists(typeName))
                File.Delete(typeName);
            
            
        } 
    }
}
