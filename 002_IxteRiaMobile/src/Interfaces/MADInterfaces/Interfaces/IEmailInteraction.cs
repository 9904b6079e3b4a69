/*
 * Contract for sending an email from an address, a subject and a body.
 */
namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
   public interface IEmailInteraction
    {
        void SendEmail(string address, string subject, string body);
    }
}
