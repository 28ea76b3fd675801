namespace BelriRa.Helpers
{
    /// <summary>
    /// Names of the permissions (Permission.Name) the shift form checks; opening and closing a
    /// shift is part of the cashbox right.
    /// </summary>
    public static class Constants
    {
        public const string PERMISSION_KASSIR = "rightCashbox";
        public const string PERMISSION_OPEN_CLOSE_SHIFT = "rightCashbox";
    }
}
