/*
 * Declares an InvoiceModel type with no members.
 */
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
    public class InvoiceModel
    {
    }
}
