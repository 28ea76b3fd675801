namespace MELDEVIO.CashApp.Logics.Models.JsonRpc
{
    /// <summary>
    /// Marker for the Result part of a fiscal-module reply.
    /// </summary>
    public interface IResponseResult
    {
    }
}
