/*
 * Three usage categories, data, voice and SMS, valued 0 to 2.
 */
namespace IxteRia.Mobile.Models.Enums
{
    public enum UsageType
    {
        Data, Voice, SMS
    }
}
