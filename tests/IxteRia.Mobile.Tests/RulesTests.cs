/*
 * Unit checks with no fixture or server: a mobile number built with the same two rules the
 * transfer and top-up screens use, and BaseResponseExceptionBuilder, which turns a failed reply
 * into ExceptionWithPrirodexResponseCodes and lets a good one through. Each theory row gives an
 * input, whether it should validate, and the first error message expected.
 */
using IxteRia.Mobile.Exceptions;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Validations;
using Xunit;

namespace IxteRia.Mobile.Tests
{
    /// <summary>
    /// The rules the transfer, top-up and voucher screens validate numbers with, and the reply checks
    /// the managers run before a view model sees a reply.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// The SA-number rule is added before the empty check, yet the cases below expect the empty
        /// message first for "" and null.
        /// </summary>
        static ValidatableObject<string> MobileNumber(string value)
        {
            // Built as the transfer and top-up view models build it.
            var number = new ValidatableObject<string> { Value = value };
            number.Validations.Add(new IsSANumberRule<string>());
            number.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "Mobile number cannot be empty" });
            return number;
        }

        /// <summary>
        /// Bracketed and spaced numbers are accepted, a number starting 012 is refused, and "082
        /// 123 45" with eight digits is refused.
        /// </summary>
        [Theory]
        [InlineData("(082) 123 4567", true, null)]
        [InlineData("0719876543", true, null)]
        [InlineData("(012) 345 6789", false, "Please enter a valid mobile number")]
        [InlineData("082 123 45", false, "Please enter a valid mobile number")]
        [InlineData("", false, "Mobile number cannot be empty")]
        [InlineData(null, false, "Mobile number cannot be empty")]
        public void MobileNumberRules(string value, bool valid, string firstError)
        {
            var number = MobileNumber(value);

            Assert.Equal(valid, number.Validate());
            // FirstError is null when every rule passes.
            Assert.Equal(firstError, number.FirstError);
        }

        [Fact]
        public void FailedReplyBecomesTheExceptionTheViewModelsCatch()
        {
            var builder = new BaseResponseExceptionBuilder();
            var failed = new RedeemVoucherResponse { ResultCode = 1, FriendlyCustomerMessage = "Voucher already used" };

            // A non-zero ResultCode becomes the exception, with the customer message as its
            // Message and the code as its ErrorCode, here 1.
            var exception = Assert.Throws<ExceptionWithPrirodexResponseCodes>(() => builder.BuildException(failed));
            Assert.Equal("Voucher already used", exception.Message);
            Assert.Equal(1, exception.ErrorCode);

            var noMessage = Assert.Throws<ExceptionWithPrirodexResponseCodes>(() => builder.BuildException(new RedeemVoucherResponse { ResultCode = -1 }));
            // With no customer message, the exception falls back to the app's constant friendly
            // message.
            Assert.Equal(Helpers.Constants.FRIENDLY_ERROR_MESSAGE, noMessage.Message);
        }

        [Fact]
        public void GoodRepliesPass()
        {
            var builder = new BaseResponseExceptionBuilder();

            // Code 0 passes; code 1 also passes when it comes with this message code; a null reply
            // throws nothing.
            Assert.Null(Record.Exception(() => builder.BuildException(new RedeemVoucherResponse { ResultCode = 0 })));
            Assert.Null(Record.Exception(() => builder.BuildException(new RedeemVoucherResponse { ResultCode = 1, ResultMessageCode = "api-pwsrr-015" })));
            Assert.Null(Record.Exception(() => builder.BuildException(null)));
        }
    }
}
