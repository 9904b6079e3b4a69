/*
 * Holds a plain profile record: first and last name, user name, and an identity number with its
 * type.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    public class MyProfile
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string UserName { get; set; }

        public string IdNumber { get; set; }

        public string IdType { get; set; }
    }
}
