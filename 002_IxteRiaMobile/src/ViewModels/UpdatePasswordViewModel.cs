/*
 * Drives a change-password form where old password, new password and confirmation are bound
 * separately. The new password is checked against four rules computed by
 * Helper.GetValidationResult. Setting Password refreshes the four rule flags, and setting
 * ConfirmPassword refreshes the mismatch text. UpdatePasswordCommand runs Validate before sending
 * the three values to the forgot-password manager.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Validations;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
    public class UpdatePasswordViewModel : ViewModelBase
    {
        private readonly IForgotPasswordManager _forgotPasswordManager;
        private string _confirmPassword;
        private string _passwordErrorText;
        private string _oldpasswordErrorText;
        private string _oldPassword;
        private string _password;
        /// <summary>
        /// Created with the field so the ConfirmPassword setter can write its Value before anything
        /// else touches it. Validate compares against this Value rather than the ConfirmPassword
        /// field.
        /// </summary>
        private ValidatableObject<string> _confirmPasswordValidatableObject = new ValidatableObject<string>();

        public UpdatePasswordViewModel(IForgotPasswordManager forgotPasswordManager)
        {
            _forgotPasswordManager = forgotPasswordManager;
        }

        /// <summary>
        /// Gets or set ConfirmPassword
        /// </summary>
        public string ConfirmPassword
        {
            get => _confirmPassword;
            set
            {
                _confirmPassword = value;
                _confirmPasswordValidatableObject.Value = _confirmPassword;
                // Compares with the current Password only when the confirmation changes. Password
                // Abc12345 and confirmation Abc1234 give Passwords do not match, and typing the
                // missing 5 clears it. Editing Password afterwards does not re-run this check;
                // Validate does.
                PasswordErrorText = Password == ConfirmPasswordValidatableObject.Value ? "" : "Passwords do not match";
                OnPropertyChanged(nameof(ConfirmPassword));
            }
        }

        /// <summary>
        /// Gets or sets Password error text
        /// </summary>
        public string PasswordErrorText
        {
            get => _passwordErrorText;
            set
            {
                _passwordErrorText = value;
                OnPropertyChanged(nameof(PasswordErrorText));
            }
        }

        /// <summary>
        /// Gets or sets Old password error text
        /// </summary>
        public string OldPasswordErrorText
        {
            get => _oldpasswordErrorText;
            set
            {
                _oldpasswordErrorText = value;
                OnPropertyChanged(nameof(OldPasswordErrorText));
            }
        }

        public string OldPassword
        {
            get => _oldPassword;
            set
            {
                _oldPassword = value;
                
                // Only the null or empty case writes OldPasswordErrorText here.
                if (string.IsNullOrEmpty(_oldPassword))
                {
                    OldPasswordErrorText = "Old password is required*";
                }
                
                OnPropertyChanged(nameof(OldPassword));
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                OnPropertyChanged(nameof(Password));
                // The four rule properties are computed with no backing field, so each must be
                // announced here for bindings to re-read them.
                OnPropertyChanged(nameof(PasswordHasEightCharacters));
                OnPropertyChanged(nameof(PasswordHasOneCapital));
                OnPropertyChanged(nameof(PasswordHasOneLetter));
                OnPropertyChanged(nameof(PasswordHasOneNumber));
            }
        }

        /// <summary>
        /// Gets or sets ConfirmPasswordValidatableObject
        /// </summary>
        public ValidatableObject<string> ConfirmPasswordValidatableObject
        {
            get => _confirmPasswordValidatableObject;
            set
            {
                _confirmPasswordValidatableObject = value;
                OnPropertyChanged(nameof(ConfirmPasswordValidatableObject));
            }
        }

        /// <summary>
        /// Gets whether the password has one letter
        /// </summary>
        public bool? PasswordHasOneLetter => Password == null ? (bool?) null : Helper.GetValidationResult(Password).HasOneLetter;

        /// <summary>
        /// Gets whether the password has one capital letter
        /// </summary>
        public bool? PasswordHasOneCapital => Password == null ? (bool?) null : Helper.GetValidationResult(Password).HasOneCapitalLetter;

        /// <summary>
        /// Gets whether the password has one number
        /// </summary>
        public bool? PasswordHasOneNumber => Password == null ? (bool?) null : Helper.GetValidationResult(Password).HasOneNumber;

        /// <summary>
        /// Gets whether the password has more than 8 characters
        /// </summary>
        public bool? PasswordHasEightCharacters => Password == null ? (bool?) null : Helper.GetValidationResult(Password).HasEightCharacters;

        /// <summary>
        /// A new AsyncCommand is built on each read of the property.
        /// </summary>
        public ICommand UpdatePasswordCommand => new AsyncCommand(UpdatePassword);

        private bool Validate()
        {
            // Recomputes the mismatch text first, so a form where Password changed after the
            // confirmation is judged on current values.
            var passwordMatches = Password == ConfirmPasswordValidatableObject.Value;
            PasswordErrorText = passwordMatches ? "" : "Passwords do not match";
            // Requires all four flags true, an empty mismatch text and a non-empty OldPassword. A
            // null Password makes every flag null and fails the first test.
            return PasswordHasEightCharacters != null && PasswordHasEightCharacters.Value
                                                      && PasswordHasOneCapital != null && PasswordHasOneCapital.Value
                                                      && PasswordHasOneLetter != null && PasswordHasOneLetter.Value
                                                      && PasswordHasOneNumber != null && PasswordHasOneNumber.Value
                                                      && string.IsNullOrEmpty(PasswordErrorText)
                                                      && !string.IsNullOrEmpty(OldPassword);
        }

        /// <summary>
        /// Changes the password through the back end once the form is valid; the reply's message
        /// is shown, and a failure keeps the user on the form.
        /// </summary>
        private async Task UpdatePassword()
        {
            // An invalid form returns with no message and no call to the manager.
            if (!Validate())
                return;
            try
            {
                IsBusy = true;
                // The old, new and confirmation values go to the manager with the class name as
                // caller tag. The returned string is shown, and closing that message resets
                // navigation.
                var message = await _forgotPasswordManager.ChangePasswordAsync(OldPassword, Password, ConfirmPassword, "UpdatePasswordViewModel");
                ShowCustomMessage("Notification", message, async () => await NavigationService.InitializeAsync());
            }
            catch (Exception ex)
            {
                // A null callback means dismissing the error message runs nothing further.
                ShowCustomMessage("Notification", ex.Message, null);
            }
            finally
            {
                // Cleared on success and failure alike.
                IsBusy = false;
            }
        }
    }
}
