/*
 * Contract for placing a phone call to a number given as a string.
 */
namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    public interface IPhoneInteraction
    {
        void MakePhoneCall(string number);
    }
}
