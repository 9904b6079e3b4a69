using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// The builder for the sign-in profile reply (MyProfileLoginResponse): a failed reply means the
    /// sign-in was not accepted, so it becomes an UnauthorizedException with the reply's message.
    /// </summary>
    public class UserProfileExceptionBuilder : ExceptionBuilder
    {
        public override void BuildException(BaseResponse response)
        {
            if (IsFailure(response))
            {
                throw new UnauthorizedException(GetMessage(response));
            }
        }
    }
}
