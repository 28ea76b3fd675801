/*
 * Plain data holders for a response: a root object holds lists of results, forbidden codes and
 * errors. Each result groups code, product and package data, along with marking and turnover data
 * and a history list. Each error carries a code, an id, a service and a nested context. Every
 * class has only a parameterless constructor that sets nothing, so all reference fields, lists and
 * nullable value fields start as null, and readers must check for null at each level. Every
 * accessor and constructor is marked NoInlining, which stops the JIT from inlining these calls but
 * does not change the values they return.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BelriRa.Managers.xTraceUZ
{
    /// <summary>
    /// Top of the object graph; the results, forbidden codes and errors are independent lists, so
    /// one instance can hold entries in any mix of them, including all three left null.
    /// </summary>
    public class xTraceResponseRootModel
    {
        private List<xTraceResult> results;
        /// <summary>
        /// Unlike Results, the entries here are bare strings with no attached status, product or
        /// package detail.
        /// </summary>
        private List<string> forbidden_codes;
        private List<xTraceErrorResponseModel> errors;

        public List<xTraceResult> Results 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return results; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { results = value; }
        }

        public List<string> ForbiddenCodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return forbidden_codes; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { forbidden_codes = value; }
        }

        /// <summary>
        /// The property has the same name as the type of its list elements and is backed by the
        /// field errors, so code reading the error list must use this name. C# resolves it to the
        /// property in member access and to the type in type positions.
        /// </summary>
        public List<xTraceErrorResponseModel> xTraceErrorResponseModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return errors; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { errors = value; }
        }
        /// <summary>
        /// Sets nothing, so Results, ForbiddenCodes and the error list all stay null until a setter
        /// assigns them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public xTraceResponseRootModel()
        {
        }
    }

    /// <summary>
    /// One error entry: Code, ErrorId and Service are flat strings, while the descriptive text
    /// lives one level down in Context, which may itself be null.
    /// </summary>
    public class xTraceErrorResponseModel
    {
        private string code;
        private string error_id;
        private string service;
        private xTraceErrorResponseContextModel context;

        public string Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { code = value; }
        }

        public string ErrorId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return error_id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { error_id = value; }
        }

        public string Service
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return service; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { service = value; }
        }

        public xTraceErrorResponseContextModel Context
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return context; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { context = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public xTraceErrorResponseModel()
        {
        }
    }

    /// <summary>
    /// Nested detail of an error; the Description property reads and writes the field desc, so the
    /// field and property names differ.
    /// </summary>
    public class xTraceErrorResponseContextModel
    {
        private string desc;
        private string exception;
        private string specific_error;

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return desc; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { desc = value; }
        }

        public string Exception
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return exception; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { exception = value; }
        }

        public string SpecificError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return specific_error; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { specific_error = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public xTraceErrorResponseContextModel()
        {
        }
    }

    /// <summary>
    /// One result groups five single objects and one history list; each part is assigned on its
    /// own, so any of them can be null while the others are set.
    /// </summary>
    public class xTraceResult
    {
        private CodeData code_data;
        private ProductData product_data;
        private PackageData package_data;
        private MarkingData marking_data;
        private TurnoverData turnover_data;
        /// <summary>
        /// The only list in a result; it stays null rather than empty until assigned, so an empty
        /// history and a missing one are different states.
        /// </summary>
        private List<CodeHistory> code_history;

        public CodeData CodeData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return code_data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { code_data = value; }
        }

        public ProductData ProductData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return product_data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { product_data = value; }
        }

        public PackageData PackageData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return package_data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { package_data = value; }
        }

        public MarkingData MarkingData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return marking_data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { marking_data = value; }
        }

        public TurnoverData TurnoverData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return turnover_data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { turnover_data = value; }
        }

        public List<CodeHistory> CodeHistory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return code_history; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { code_history = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public xTraceResult()
        {
        }
    }

    /// <summary>
    /// Describes a code with four text values; Status and ExtendedStatus are separate strings, and
    /// nothing here ties one to the other.
    /// </summary>
    public class CodeData
    {
        private string code;
        private string status;
        private string template;
        private string extended_status;

        public string Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { code = value; }
        }

        public string Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return status; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { status = value; }
        }

        public string Template
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return template; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { template = value; }
        }

        public string ExtendedStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return extended_status; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { extended_status = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CodeData()
        {
        }
    }

    /// <summary>
    /// Product details where every non-string field is a nullable value type, so an absent group
    /// id, date or flag stays null instead of becoming 0, DateTime.MinValue or false.
    /// </summary>
    public class ProductData
    {
        private string product_id;
        private string gtin;
        /// <summary>
        /// Stored as a number while CategoryId is a string, so comparing the two ids needs a
        /// conversion.
        /// </summary>
        private int? product_group_id;
        private string category_id;
        /// <summary>
        /// Both dates are DateTime? with no check that production comes before expiration, so any
        /// pair of values can be stored.
        /// </summary>
        private DateTime? production_date;
        private DateTime? expiration_date;
        private string product_series;
        private string manufacturer_country;
        /// <summary>
        /// Three-state flags: true, false, or null when the value was never set.
        /// </summary>
        private bool? mixed_product_groups;
        private bool? mixed_categories;

        public string ProductId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return product_id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { product_id = value; }
        }

        public string Gtin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return gtin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { gtin = value; }
        }

        public int? ProductGroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return product_group_id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { product_group_id = value; }
        }

        public string CategoryId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return category_id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { category_id = value; }
        }

        public DateTime? ProductionDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return production_date; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { production_date = value; }
        }

        public DateTime? ExpirationDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return expiration_date; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { expiration_date = value; }
        }

        public string ProductSeries
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return product_series; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { product_series = value; }
        }

        public string ManufacturerCountry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return manufacturer_country; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { manufacturer_country = value; }
        }

        public bool? MixedProductGroups
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mixed_product_groups; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mixed_product_groups = value; }
        }

        public bool? MixedCategories
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mixed_categories; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mixed_categories = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProductData()
        {
        }
    }

    /// <summary>
    /// Package details; unlike the fields in ProductData, EmptyPackage and ActuallyPacked are plain
    /// value types, so when never set they read as false and 0.
    /// </summary>
    public class PackageData
    {
        private string package_type;
        /// <summary>
        /// A new instance reads false here, the same as an explicit false, so the two cases cannot
        /// be told apart from this field alone.
        /// </summary>
        private bool empty_package;
        private string parent_code;
        /// <summary>
        /// Child entries are held as objects in Children, but the link upward is only the string
        /// ParentCode. Walking up a hierarchy therefore means looking that code up elsewhere rather
        /// than following a reference.
        /// </summary>
        private List<ChildPackage> children;
        /// <summary>
        /// Defaults to 0, and nothing compares this count with the number of entries in Children;
        /// for example, three children and a count of 5 can coexist.
        /// </summary>
        private int actually_packed;
        private List<AggregateProductGroup> aggregate_product_groups;
        private List<AggregateCategory> aggregate_categories;

        public string PackageType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return package_type; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { package_type = value; }
        }

        public bool EmptyPackage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return empty_package; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { empty_package = value; }
        }

        public string ParentCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return parent_code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { parent_code = value; }
        }

        public List<ChildPackage> Children
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return children; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { children = value; }
        }

        public int ActuallyPacked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return actually_packed; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { actually_packed = value; }
        }

        public List<AggregateProductGroup> AggregateProductGroups
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return aggregate_product_groups; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { aggregate_product_groups = value; }
        }

        public List<AggregateCategory> AggregateCategories
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return aggregate_categories; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { aggregate_categories = value; }
        }
        /// <summary>
        /// Leaves every field at its default: the strings and lists are null, EmptyPackage is false
        /// and ActuallyPacked is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PackageData()
        {
        }
    }
}
