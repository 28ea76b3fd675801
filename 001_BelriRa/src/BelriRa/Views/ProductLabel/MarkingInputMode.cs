namespace BelriRa.Views.ProductLabel
{
    public enum MarkingInputMode
    {
        /// <summary>
        /// Same values as BelriRa.MarkingInputMode, so settings cast between the two enums keep
        /// their meaning.
        /// </summary>
        DoNotShow = 0,
        AlwaysShow = 1,
        ShowIfMarked = 2
    }
}
