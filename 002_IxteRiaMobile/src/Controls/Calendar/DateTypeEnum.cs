/*
 * Three date kinds: Normal, Month and Year.
 */
namespace IxteRia.Mobile.Controls.Calendar
{
    public enum DateTypeEnum
    {
        Normal,
        Month,
        Year,
    }
}
