namespace IxteRia.Mobile.Models.MADModels.Requests
{
    /// <summary>
    /// What a ManageCustomerAppointmentRequest asks for; the name is sent as the "action" value.
    /// </summary>
    public enum AppointmentRequestType
    {
        check,
        add,
        cancel,
        query
    }
}
