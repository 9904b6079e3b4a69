/*
 * Selectable title whose text drives display, equality and hashing.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    public class Title
    {
        public int Id { get; set; }

        public string TitleText { get; set; }

        public override string ToString()
        {
            return TitleText;
        }

        /// <summary>
        /// Id is not compared: two titles with the same TitleText are equal. GetHashCode hashes
        /// that same text and returns 0 when it is null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Title p)
            {
                return p.TitleText == TitleText;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return TitleText?.GetHashCode() ?? 0;
        }
    }
}
