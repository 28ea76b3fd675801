/*
 * Holds one field choice: a Name used as the matching key, a caption, a type and a selection flag.
 * RestSearchSettingsViewModel matches saved entries to its default list by Name.
 */
using System;
using System.ComponentModel;

namespace BelriRa.Views.RestView
{
    public class RestModelFieldSelectModel
    {
        private string _name;
        private string _displayName;
        private Type _fieldType;
        private bool _isSelected;

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        [DisplayName("Наименование")] public string DisplayName
        {
            get => _displayName;
            set => _displayName = value;
        }

        [DisplayName("Тип")] public Type FieldType
        {
            get => _fieldType;
            set => _fieldType = value;
        }

        /// <summary>
        /// Save keeps only the entries with this flag set, so the saved file holds just the chosen
        /// fields.
        /// </summary>
        [DisplayName("Поиск")] public bool IsSelected
        {
            get => _isSelected;
            set => _isSelected = value;
        }
    }
}
