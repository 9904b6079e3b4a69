namespace IxteRia.Mobile.Models.Http
{
    /// <summary>
    /// Outcome of one back-end call: the deserialised reply, or the error text when it failed.
    /// </summary>
    public class HttpResponse<T>
    {
        public bool Success { get; set; }

        public string ErrorMessage { get; set; }

        public T Response { get; set; }
    }
}
