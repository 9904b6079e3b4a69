/*
 * Drop-down entry for one invoice, adding its bill date and document id; equality still compares
 * Title only.
 */
using System;
namespace IxteRia.Mobile.Models.MADModels
{
    public class InvoiceDropDownItem: DropDownItem
    {
        public DateTime BillDate { get; set; }

        public string DocumentId { get; set; }
    }
}
