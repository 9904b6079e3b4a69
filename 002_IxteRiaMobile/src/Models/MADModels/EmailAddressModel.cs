/*
 * Pairs a department and a help subject with an email address, and shows itself by a Title read
 * from EnumHelper's description of Subject. Equality and hashing use that Title, so entries with
 * the same Subject match even if their Department or EmailAddress differ.
 */
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
    public class EmailAddressModel
    {
        public DepartmentTypes Department { get; set; }
        public GetHelpEmailSubjectType Subject { get; set; }
        public string EmailAddress { get; set; }
        public string Title { get {
                return  EnumHelper<GetHelpEmailSubjectType>.GetDescription(Subject);
            } }

        public override bool Equals(object obj)
        {
            if (!(obj is EmailAddressModel other))
            {
                return false;
            }
            return other.Title == Title;
        }
        public override int GetHashCode()
        {
            return Title?.GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
