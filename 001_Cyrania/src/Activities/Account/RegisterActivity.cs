/*
 * Collects registration details, checks them on the device and creates a member account through
 * FsApplication.Logic.CreateMember when Submit is tapped. OnCreate binds the form views and wires
 * the button. SubmitBtnOnClick runs ValidateUi, which stops at the first failing field, and then
 * calls CreateMember synchronously inside the click handler. On success the screen either finishes
 * straight back to a caller that passed the "return" extra, or asks the user to add a card or go
 * home. Server errors arrive either as a list of messages or as a result code, and both are shown
 * in a dialog.
 */
namespace Cyrania.Activities.Account
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Text;
    using Android.Widget;

    using CyraNia.F.Services.Account;

    using static Zennerio.Mobile.Api.ReturnValues;

    /// <summary>
    /// NoHistory keeps this screen out of the back stack once the user leaves it. The listed
    /// configuration changes, together with the fixed portrait orientation, stop rotation or
    /// keyboard changes from recreating the activity, so the bound views and their text survive.
    /// </summary>
    [Activity(Label = "Register", NoHistory = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait)]
    public class RegisterActivity : CyraniaActivity
    {
        /// <summary>
        /// Form views bound in OnCreate and read only when Submit is tapped.
        /// </summary>
        private EditText email;
        private EditText password;
        private EditText confirmPassword;
        private EditText firstName;
        private EditText lastName;
        private EditText homePhone;
        private Button submitBtn;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.registeraccount);
            EnableDeepMenu();

            email = FindViewById<EditText>(Resource.Id.registeremail);
            password = FindViewById<EditText>(Resource.Id.registerpassword);
            confirmPassword = FindViewById<EditText>(Resource.Id.registerconfirmpassword);
            firstName = FindViewById<EditText>(Resource.Id.registerfirstname);
            lastName = FindViewById<EditText>(Resource.Id.registerlastname);
            homePhone = FindViewById<EditText>(Resource.Id.registerhomephone);
            submitBtn = FindViewById<Button>(Resource.Id.registersubmit);

            RegisterEvents();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The page view is sent on every resume, not only on first creation.
            GAManager.SendPageView("Create Account View");
        }

        private void RegisterEvents()
        {
            submitBtn.Click += SubmitBtnOnClick;
        }

        private void SubmitBtnOnClick(object sender, EventArgs eventArgs)
        {
            GAManager.SendEvent("Button", "Tapped", "Registratoin Create Account", null);

            // The button is disabled before validation and the create call so repeated taps cannot
            // submit twice; it is re-enabled at the end of the handler.
            submitBtn.Enabled = false;
            ShowLoading("Submitting...");

            // A failed validation has already shown its own dialog, so the handler skips straight
            // to restoring the button and loading indicator.
            if (ValidateUi())
            {
                // Every value is trimmed before sending, and the homePhone field's text goes out
                // as CellPhone. Both acceptance flags are set to true here; no input on this
                // screen feeds them.
                var member = new MemberInfo
                {
                    FirstName = firstName.Text.Trim(),
                    LastName = lastName.Text.Trim(),
                    Password = password.Text.Trim(),
                    ConfirmPassword = confirmPassword.Text.Trim(),
                    EmailAddress = email.Text.Trim(),
                    CellPhone = homePhone.Text.Trim(),
                    IsTermsAndConditionsAccepted = true,
                    IsPrivacyPolicyAccepted = true
                };

                try
                {
                    // This empty list is replaced by the out argument of CreateMember.
                    List<string> errorMessages = new List<string>();
                    ReturnLookups result = FsApplication.Logic.CreateMember(member, out errorMessages);

                    if (result == ReturnLookups.Success)
                    {
                        // A caller that started this screen with "return" set to true just gets
                        // Result.Ok and decides what comes next. Otherwise, which is the default
                        // when the extra is absent, the user is asked to add a card or skip.
                        if (!Intent.GetBooleanExtra("return", false))
                        {
                            var alert = new AlertDialog.Builder(this);
                            alert.SetMessage(GetString(Resource.String.mobileidsetuprequired));

                            // Opens AddPaymentActivity with the goHome extra set, then reports
                            // Result.Ok and closes this screen.
                            alert.SetPositiveButton("add a credit card", delegate(object o, DialogClickEventArgs args)
                                                                              {
                                                                                  var intent = new Intent(this, typeof(AddPaymentActivity));
                                                                                  intent.PutExtra("goHome", true);
                                                                                  this.StartActivity(intent);

                                                                                  SetResult(Result.Ok);
                                                                                  Finish();
                                                                              });

                            alert.SetNegativeButton("skip for now", delegate(object o, DialogClickEventArgs args)
                                                                        {
                                                                            // NewTask with ClearTop brings HomeActivity up with
                                                                            // any activities above it cleared, opening on the
                                                                            // MobileId tab.
                                                                            var intent = new Intent(this, typeof(Inventory.HomeActivity));
                                                                            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                                                                            intent.PutExtra("tab", "MobileId");
                                                                            this.StartActivity(intent);

                                                                            SetResult(Result.Ok);
                                                                            Finish();
                                                                        });

                            // The dialog is not cancelable, so it can only be left through one of
                            // its two buttons, and each of them finishes this activity.
                            alert.SetCancelable(false);
                            alert.Show();
                        }
                        else
                        {
                            SetResult(Result.Ok);
                            Finish();
                        }

                    }
                    else if (errorMessages.Count > 0)
                    {
                        // Server messages, when there are any, take priority over generic handling
                        // of the result code; they are joined with single spaces into one dialog.
                        FsApplication.ShowExceptionDialog(this, this, string.Join(" ", errorMessages), false);
                    }
                    else
                        FsApplication.HandleIssues(this, this, result);
                }
                catch (Exception ex)
                {
                    // Any exception from building or sending the request is shown by its message
                    // instead of escaping the click handler.
                    FsApplication.ShowExceptionDialog(this, this, ex.Message);
                }
            }

            // This also runs right after the success dialog is shown, because Show does not wait
            // for a button press.
            HideLoading();
            submitBtn.Enabled = true;
        }

        /// <summary>
        /// Checks run in a fixed order and return false at the first failure after showing one
        /// dialog, so the user sees one problem at a time.
        /// </summary>
        private bool ValidateUi()
        {
            // The pattern is lookaheads only: it matches when the text holds at least one ASCII
            // letter and one digit anywhere. For example, "abc1234" passes and "abcdefg" fails.
            var passwordAlphaNumPattern = new Regex(@"^(?=.*[a-zA-Z])(?=.*[0-9])");
            // The pattern expects ten digits grouped 3-3-4, with optional parentheses around the
            // first group and an optional '-', '.' or space between groups. "(123) 456-7890" and
            // "1234567890" match, but a leading +1 or an extension does not.
            var phonePattern = new Regex(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$");

            if (string.IsNullOrWhiteSpace(email.Text))
            {
                FsApplication.ShowExceptionDialog(this, this, "Email address is required.", false);
                return false;
            }

            if (!email.Text.Trim().IsAnEmail())
            {
                FsApplication.ShowExceptionDialog(this, this, "Invalid email address, please try again.", false);
                return false;
            }

            if (string.IsNullOrWhiteSpace(password.Text))
            {
                FsApplication.ShowExceptionDialog(this, this, "Password is required.", false);
                return false;
            }

            // The length is checked on the trimmed text, which is what gets submitted.
            if (password.Text.Trim().Length < 7)
            {
                // The message shows 7 as the minimum, matching the check above.
                FsApplication.ShowExceptionDialog(this, this, "Password should be at least 7 characters long.", false);
                return false;
            }

            if (!passwordAlphaNumPattern.IsMatch(password.Text))
            {
                FsApplication.ShowExceptionDialog(this, this, "Password should contain both letters and numbers.", false);
                return false;
            }

            // Both fields are compared untrimmed, so a stray leading or trailing space fails this
            // check even though both values are trimmed before sending.
            if (confirmPassword.Text != password.Text)
            {
                FsApplication.ShowExceptionDialog(this, this, "Password fields must match.", false);
                return false;
            }

            if (string.IsNullOrWhiteSpace(firstName.Text))
            {
                FsApplication.ShowExceptionDialog(this, this, "First name is required.", false);
                return false;
            }

            if (string.IsNullOrWhiteSpace(lastName.Text))
            {
                FsApplication.ShowExceptionDialog(this, this, "You must enter a last name...", false);
                return false;
            }

            // The raw text is tested without trimming, so leading or trailing spaces make the
            // number fail the pattern's anchors.
            if (!phonePattern.IsMatch(homePhone.Text))
            {
                FsApplication.ShowExceptionDialog(this, this, "Please enter a valid phone number.", false);
                return false;
            }

            return true;
        }
    }
}
