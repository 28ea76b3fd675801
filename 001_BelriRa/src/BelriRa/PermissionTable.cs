namespace BelriRa
{
    /// <summary>
    /// Names of the permissions (Permission.Name) the sale list checks.
    /// </summary>
    public static class PermissionTable
    {
        public const string SALE_REPORT_VIEW = "SALE_REPORT_VIEW";
        public const string SALE_REPORT_COST_POSS_PAYMENT_HIDE = "SALE_REPORT_COST_POSS_PAYMENT_HIDE";
        public const string SALE_REPORT_ALLOW_RETURN_DOCUMENT = "SALE_REPORT_ALLOW_RETURN_DOCUMENT";
        public const string SALE_REPORT_ALLOW_EDIT_EMPLOYEE_PERSON = "SALE_REPORT_ALLOW_EDIT_EMPLOYEE_PERSON";
    }
}
