/*
 * Describes one error in a lookup reply: the field it concerns and its message.
 */
namespace BelriRa.Views.VirtualPOS
{
    class MxikError
    {
        public string field { get; set; }

        public string message { get; set; }
    }
}
