/*
 * Base item for selection lists, shown through its Title. Equals and GetHashCode both use only
 * Title, so two items with different Id or Tag but the same Title count as equal. A null Title
 * hashes to 0.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    public class DropDownItem
    {
        public int Id { get; set; }

        public string Title { get; set; }  
        public string Tag { get; set; }
      

        public override string ToString()
        {
            return Title;
        }
        public override bool Equals(object obj)
        {
            if (!(obj is DropDownItem other))
            {
                return false;
            }
            return other.Title == Title;
        }
        public override int GetHashCode()
        {
            return Title?.GetHashCode() ?? 0;
        }
    }
}
