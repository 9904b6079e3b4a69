/*
 * Models a CRM contact reply: the payload holds a list of identity documents, one block of
 * personal details, an address set and untyped site details. Addresses split into a list of
 * electronic contacts, one street address with an inner record of integer location ids, and an
 * untyped postal address. Many fields are declared as object, so Newtonsoft fills them with a .NET
 * primitive for a JSON scalar, a JObject or JArray for structured data, or null. Callers must
 * inspect the runtime type of these fields before use. Nullable bools and dates let a JSON null
 * stay null, while plain bools and ints take their defaults when the key is absent.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetCRMContactDetailsResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public CRMContactDetail Payload { get; set; }

        public class CRMContactDetail
        {
            /// <summary>
            /// A list of documents; nothing here picks one, so callers choose among the entries,
            /// for example by IsDefault.
            /// </summary>
            [JsonProperty("personalIdentification")]
            public List<PersonalIdentification> PersonalIdentification { get; set; }

            [JsonProperty("personalDetails")]
            public PersonalDetail PersonalDetails { get; set; }

            [JsonProperty("addresses")]
            public Addresses Addresses { get; set; }

            /// <summary>
            /// Typed as object, so its shape is not fixed: a JSON object becomes a JObject, an
            /// array becomes a JArray, and null stays null.
            /// </summary>
            [JsonProperty("siteDetails")]
            public object SiteDetails { get; set; }
        }

        /// <summary>
        /// Only the name strings other than PreferredFirstName, BirthDate, Gender, MaritalStatus
        /// and the two nullable flags have fixed types; the remaining fields are object and need
        /// runtime checks.
        /// </summary>
        public class PersonalDetail
        {
            [JsonProperty("title")]
            public string Title { get; set; }

            [JsonProperty("firstName")]
            public string FirstName { get; set; }

            /// <summary>
            /// Untyped: a JSON string arrives as a .NET string, but an object or array arrives as a
            /// JObject or JArray, so cast it with a type check.
            /// </summary>
            [JsonProperty("preferredFirstName")]
            public object PreferredFirstName { get; set; }

            [JsonProperty("middleName")]
            public string MiddleName { get; set; }

            [JsonProperty("lastName")]
            public string LastName { get; set; }

            [JsonProperty("initials")]
            public string Initials { get; set; }

            /// <summary>
            /// Nullable, so a null birth date stays null; a value that is present must be a date
            /// Newtonsoft can parse, or deserialization fails.
            /// </summary>
            [JsonProperty("birthDate")]
            public DateTime? BirthDate { get; set; }

            [JsonProperty("preferredLanguage")]
            public object PreferredLanguage { get; set; }

            [JsonProperty("gender")]
            public string Gender { get; set; }

            [JsonProperty("birthPlace")]
            public object BirthPlace { get; set; }

            [JsonProperty("maritalStatus")]
            public string MaritalStatus { get; set; }

            /// <summary>
            /// As a bool? it keeps three states: true, false, or null when the reply sends null or
            /// omits the key.
            /// </summary>
            [JsonProperty("isAnonymous")]
            public bool? IsAnonymous { get; set; }

            [JsonProperty("socialStatus")]
            public object SocialStatus { get; set; }

            [JsonProperty("afterHoursComments")]
            public object AfterHoursComments { get; set; }

            /// <summary>
            /// Same three-state bool; the matching date below is untyped, so it is not parsed as a
            /// DateTime.
            /// </summary>
            [JsonProperty("ricaCompliancePerformed")]
            public bool? RicaCompliancePerformed { get; set; }

            [JsonProperty("ricaComplianceDate")]
            public object RicaComplianceDate { get; set; }

            [JsonProperty("nickName")]
            public object NickName { get; set; }

            [JsonProperty("jobTitle")]
            public object JobTitle { get; set; }

            [JsonProperty("expertiseLevel")]
            public object ExpertiseLevel { get; set; }

            [JsonProperty("classification")]
            public object Classification { get; set; }

            [JsonProperty("workHours")]
            public object WorkHours { get; set; }

            [JsonProperty("status")]
            public object Status { get; set; }

            [JsonProperty("dietRequirements")]
            public object DietRequirements { get; set; }

            [JsonProperty("recentEvents")]
            public object RecentEvents { get; set; }

            [JsonProperty("anniversary")]
            public object Anniversary { get; set; }

            [JsonProperty("hobbies")]
            public object Hobbies { get; set; }

            [JsonProperty("interests")]
            public object Interests { get; set; }

            [JsonProperty("alternativeContacts")]
            public object AlternativeContacts { get; set; }
        }

        public class Addresses
        {
            /// <summary>
            /// List of electronic contacts; several can be present, each with its own type, role
            /// and primary flag.
            /// </summary>
            [JsonProperty("electronicAddress")]
            public List<ElectronicAddress> ElectronicAddress { get; set; }

            /// <summary>
            /// A single object, not a list, so each reply carries only one street address.
            /// </summary>
            [JsonProperty("streetAddress")]
            public Streetaddress StreetAddress { get; set; }

            /// <summary>
            /// Untyped, unlike StreetAddress, so postal data is not mapped onto Streetaddress.
            /// </summary>
            [JsonProperty("postalAddress")]
            public object PostalAddress { get; set; }
        }

        /// <summary>
        /// Holds one street address: Unit, Floor, BuildingName, Complex, the validity dates,
        /// comments and note are untyped, while the street, suburb, city, province, country and
        /// coordinates are strings.
        /// </summary>
        public class Streetaddress
        {
            [JsonProperty("streetAddressObjectRef")]
            public string StreetAddressObjectRef { get; set; }

            [JsonProperty("addressType")]
            public string AddressType { get; set; }

            [JsonProperty("unit")]
            public object Unit { get; set; }

            [JsonProperty("floor")]
            public object Floor { get; set; }

            [JsonProperty("buildingName")]
            public object BuildingName { get; set; }

            [JsonProperty("complex")]
            public object Complex { get; set; }

            [JsonProperty("streetNumber")]
            public string StreetNumber { get; set; }

            [JsonProperty("streetName")]
            public string StreetName { get; set; }

            [JsonProperty("suburb")]
            public string Suburb { get; set; }

            [JsonProperty("postalcode")]
            public string Postalcode { get; set; }

            [JsonProperty("city")]
            public string City { get; set; }

            [JsonProperty("province")]
            public string Province { get; set; }

            [JsonProperty("country")]
            public string Country { get; set; }

            [JsonProperty("validityStartDate")]
            public object ValidityStartDate { get; set; }

            [JsonProperty("validityEndDate")]
            public object ValidityEndDate { get; set; }

            [JsonProperty("directionalComments")]
            public object DirectionalComments { get; set; }

            /// <summary>
            /// Coordinates stay strings, so numeric use needs parsing by the caller; a missing key
            /// leaves null.
            /// </summary>
            [JsonProperty("latitude")]
            public string Latitude { get; set; }

            [JsonProperty("longitude")]
            public string Longitude { get; set; }

            [JsonProperty("verificationStatus")]
            public string VerificationStatus { get; set; }

            [JsonProperty("note")]
            public object Note { get; set; }

            /// <summary>
            /// Nested record of integer ids for the parts of this address, running from master down
            /// to country.
            /// </summary>
            [JsonProperty("ldhStreetAddress")]
            public Ldhstreetaddress LdhStreetAddress { get; set; }
        }

        /// <summary>
        /// Each entry pairs a type with a value; the Compatible flags are plain bools, so a flag
        /// missing from the reply reads as false.
        /// </summary>
        public class ElectronicAddress
        {
            [JsonProperty("electronicAddressObjectRef")]
            public object ElectronicAddressObjectRef { get; set; }

            [JsonProperty("existingElectronicAddress")]
            public object ExistingElectronicAddress { get; set; }

            [JsonProperty("electronicAddressType")]
            public string ElectronicAddressType { get; set; }

            [JsonProperty("electronicAddressValue")]
            public string ElectronicAddressValue { get; set; }

            [JsonProperty("validityStartDate")]
            public object ValidityStartDate { get; set; }

            [JsonProperty("validityEndDate")]
            public object ValidityEndDate { get; set; }

            [JsonProperty("role")]
            public string Role { get; set; }

            /// <summary>
            /// Plain bool, so a missing key reads as false and a JSON null throws, which means this
            /// field cannot tell "not primary" from "not sent".
            /// </summary>
            [JsonProperty("isPrimaryInd")]
            public bool IsPrimaryInd { get; set; }

            [JsonProperty("smsCompatibleInd")]
            public bool SmsCompatibleInd { get; set; }

            [JsonProperty("mmsCompatibleInd")]
            public bool MmsCompatibleInd { get; set; }

            [JsonProperty("voiceCompatibleInd")]
            public bool VoiceCompatibleInd { get; set; }

            [JsonProperty("faxCompatibleInd")]
            public bool FaxCompatibleInd { get; set; }

            [JsonProperty("excludedApplications")]
            public object ExcludedApplications { get; set; }

            [JsonProperty("preferredApplications")]
            public object PreferredApplications { get; set; }

            [JsonProperty("deleteModeInd")]
            public bool DeleteModeInd { get; set; }
        }

        /// <summary>
        /// All ids are plain ints, so an absent id reads as 0 and a JSON null stops deserialization
        /// with an error.
        /// </summary>
        public class Ldhstreetaddress
        {
            [JsonProperty("ldhAddressMasterID")]
            public int LdhAddressMasterID { get; set; }

            [JsonProperty("ldhFloorID")]
            public int LdhFloorID { get; set; }

            [JsonProperty("ldhBuildingID")]
            public int LdhBuildingID { get; set; }

            [JsonProperty("ldhBuildingNumberID")]
            public int LdhBuildingNumberID { get; set; }

            [JsonProperty("ldhStreetID")]
            public int LdhStreetID { get; set; }

            [JsonProperty("ldhSuburbID")]
            public int LdhSuburbID { get; set; }

            [JsonProperty("ldhTownID")]
            public int LdhTownID { get; set; }

            [JsonProperty("ldhProvinceID")]
            public int LdhProvinceID { get; set; }

            [JsonProperty("ldhCountryID")]
            public int LdhCountryID { get; set; }
        }

        /// <summary>
        /// Each entry describes one document; its validity dates are plain strings, unlike
        /// BirthDate, so no date parsing or checking happens here.
        /// </summary>
        public class PersonalIdentification
        {
            [JsonProperty("personalIdentificationObjectRef")]
            public string PersonalIdentificationObjectRef { get; set; }

            /// <summary>
            /// Nullable, unlike PassportValidationRequired below, so null here means the flag was
            /// not sent or was sent as null.
            /// </summary>
            [JsonProperty("isDefault")]
            public bool? IsDefault { get; set; }

            [JsonProperty("documentType")]
            public string DocumentType { get; set; }

            [JsonProperty("documentNumber")]
            public string DocumentNumber { get; set; }

            [JsonProperty("jurisdictionType")]
            public string JurisdictionType { get; set; }

            [JsonProperty("issuingCountry")]
            public string IssuingCountry { get; set; }

            [JsonProperty("validityStartDate")]
            public string ValidityStartDate { get; set; }

            [JsonProperty("validityEndDate")]
            public string ValidityEndDate { get; set; }

            /// <summary>
            /// Plain bool: an absent key means false, and a null throws.
            /// </summary>
            [JsonProperty("passportValidationRequired")]
            public bool PassportValidationRequired { get; set; }

            /// <summary>
            /// Visa fields are untyped, so their values come through as raw JSON token kinds and
            /// need checks before use.
            /// </summary>
            [JsonProperty("visaType")]
            public object VisaType { get; set; }

            [JsonProperty("visaExpiryDate")]
            public object VisaExpiryDate { get; set; }
        }
    }
}
