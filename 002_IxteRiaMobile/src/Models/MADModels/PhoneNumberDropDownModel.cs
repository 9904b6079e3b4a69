/*
 * A drop-down entry for a help phone number, labelled with a description of its department taken
 * from EnumHelper.
 */
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
	public class PhoneNumberDropDownModel
	{
		public int Id { get; set; }
		public ConsumerFacingDepartmentTypes Department { get; set; }
		public GetHelpPhoneSubjectType Subject { get; set; }
		public string PhoneNumber { get; set; }
        public string Title
        {
            get => EnumHelper<ConsumerFacingDepartmentTypes>.GetDescription(Department);
        }

        /// <summary>
        /// Two entries are equal when their department titles match. Entries for the same
        /// department with different numbers or subjects therefore count as duplicates.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is PhoneNumberDropDownModel pp)
            {
                return pp.Title == Title;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Hashes the same Title that Equals compares, which keeps the two consistent. A null Title
        /// hashes to 0.
        /// </summary>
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
