using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// The builder for every reply but the sign-in profile: a failed reply becomes an
    /// ExceptionWithPrirodexResponseCodes carrying the resultCode.
    /// </summary>
    public class BaseResponseExceptionBuilder : ExceptionBuilder
    {
        public override void BuildException(BaseResponse response)
        {
            if (IsFailure(response))
            {
                throw new ExceptionWithPrirodexResponseCodes(GetMessage(response))
                {
                    ErrorCode = response.ResultCode
                };
            }
        }
    }
}
