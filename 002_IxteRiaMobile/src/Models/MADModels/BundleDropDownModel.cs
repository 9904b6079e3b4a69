/*
 * Drop-down item for a priced bundle. Its display title, text form and equality all key on
 * BundleName rather than the inherited Title.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    public class BundleDropDownModel : DropDownItem
    {
        /// <summary>
        /// Falls back to the base Title when BundleName is null, and appends the price unless Id is
        /// -1. For example, BundleName "Gold", Price 99.5 and Id 4 give "Gold (R99.50)" under a
        /// culture with a dot separator. Because this property hides rather than overrides, code
        /// holding the object as a DropDownItem reads the base Title instead.
        /// </summary>
        public string Title => (BundleName ?? base.Title) + (Id != -1 ? " (R" + Price.ToString("N2") + ")" : "");

        public string BundleName { get; set; }

        public string BundleType { get; set; }

        public double Price { get; set; }

        public string SpCode { get; set; }

        public override string ToString()
        {
            return BundleName;
        }

        /// <summary>
        /// Two bundles match when their BundleName matches, whatever their Id or Price. GetHashCode
        /// agrees by hashing the same name, and returns 0 when the name is null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is BundleDropDownModel other))
            {
                return false;
            }

            return other.BundleName == BundleName;
        }

        public override int GetHashCode()
        {
            if (BundleName == null)
            {
                return 0;
            }
            return BundleName.GetHashCode();
        }
    }
}
