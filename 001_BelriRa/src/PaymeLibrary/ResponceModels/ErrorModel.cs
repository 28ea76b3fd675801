namespace PaymeLibrary.ResponceModels
{
#if REPEAT
    /// <summary>
    /// JSON-RPC error object; message holds texts in ru, uz and en.
    /// </summary>
    public class Error
    {
        public int code { get; set; }
        public Message message { get; set; }
        public object data { get; set; }
    }
#endif

    /// <summary>
    /// Error text per language; any of them may be null.
    /// </summary>
    public class Message
    {
        public string ru { get; set; }
        public string uz { get; set; }
        public string en { get; set; }
    }


}
