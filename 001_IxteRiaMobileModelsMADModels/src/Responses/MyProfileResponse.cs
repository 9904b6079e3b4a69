/*
 * Maps a profile reply through Payload and User to the user's fields: names, username, an id
 * number and type, and four flags.
 */
using Newtonsoft.Json;
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class MyProfileResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public MyProfile Payload { get; set; }

        public class MyProfile
        {
            [JsonProperty("user")]
            public MyProfileUser User { get; set; }

            public class MyProfileUser
            {
                [JsonProperty("firstname")]
                public string FirstName { get; set; }

                /// <summary>
                /// IdNumber and IdType are plain strings with no validation or link between them
                /// here.
                /// </summary>
                [JsonProperty("idNumber")]
                public string IdNumber { get; set; }

                [JsonProperty("idType")]
                public string IdType { get; set; }

                [JsonProperty("lastname")]
                public string LastName { get; set; }

                [JsonProperty("username")]
                public string UserName { get; set; }

                /// <summary>
                /// The flags are non-nullable bools, so an absent key and false read the same.
                /// </summary>
                [JsonProperty("supervisorInitiated")]
                public bool SupervisorInitiated { get; set; }

                [JsonProperty("notifications")]
                public bool Notifications { get; set; }

                /// <summary>
                /// TC binds to the short "tc" key.
                /// </summary>
                [JsonProperty("tc")]
                public bool TC { get; set; }

                [JsonProperty("canChangeIDNumber")]
                public bool CanChangeIDNumber { get; set; }
            }
        }
    }
}
