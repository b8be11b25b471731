/*
 * Lets the user enter the code sent by SMS or call, check it with TeleSignService, and resend it
 * after a wait. OnCreate reads the reference id, phone number and method from the intent, hides
 * the resend button and starts a 15-second timer whose handler reveals it once. A successful
 * resend replaces the stored reference id, so ContinueButton_Click validates against the latest
 * successful send. A valid code records two flags in the "FlashPreferences" shared preferences,
 * and a success dialog closes the screen.
 */
using System;
using System.Threading;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Zennerio.Mobile;

namespace Cyrania
{
    [Activity(Label = "VerificationActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode=SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.ScreenLayout | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
	public class VerificationActivity : CyraniaActivity
    {
        /// <summary>
        /// Full number with country code as built by TeleSignActivity; a resend reuses it
        /// unchanged.
        /// </summary>
        private string phoneString;

        private System.Timers.Timer timer { get; set; }
        /// <summary>
        /// 1 means SMS and any other value a voice call; a missing extra parses as 0 and so means a
        /// call.
        /// </summary>
        private int verificationMethod { get; set; }
        private TeleSignService teleSignService { get; set; }
        private EditText activationEditText { get; set; }
        private Button continueButton { get; set; }
        /// <summary>
        /// Reference id of the most recent successful send; ValidateCode pairs it with the typed
        /// code.
        /// </summary>
        private string referenceId { get; set; }
        private Button resendButton { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.VerificationLayout);

            this.teleSignService = new TeleSignService();

            this.continueButton = FindViewById<Button>(Resource.Id.continueButton);

            if (this.continueButton != null)
                this.continueButton.Click += ContinueButton_Click;

            this.activationEditText = FindViewById<EditText>(Resource.Id.activationEditText);
            this.referenceId = Intent.GetStringExtra("ReferenceId");
            this.phoneString = Intent.GetStringExtra("PhoneString");
            this.verificationMethod = Convert.ToInt32(Intent.GetStringExtra("VerificationMethod"));
            this.resendButton = FindViewById<Button>(Resource.Id.resendButton);

            if (this.resendButton != null)
            {
                this.resendButton.Click += ResendButton_Click;
                // Invisible keeps the button's space in the layout, so the screen does not shift
                // when it appears.
                this.resendButton.Visibility = ViewStates.Invisible;
            }

            this.timer = new System.Timers.Timer();
            this.timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
            // 15 * 1000 ms gives 15 seconds before the resend button appears.
            this.timer.Interval = 15 * 1000;
            this.timer.Enabled = true;
        }

        private void ResendButton_Click(object sender, EventArgs e)
        {
            // Nothing in this class enables the button again, so each visit allows one resend; a
            // null response keeps the previous reference id.
            this.resendButton.Enabled = false;

            if(this.verificationMethod == 1)
            {
                VerifyResponse verifyResponse = this.teleSignService.SendSms(this.phoneString);
                if(verifyResponse != null)
                {
                   this.referenceId = verifyResponse.ReferenceId;
                }
            }
            else
            {
                VerifyResponse verifyResponse = this.teleSignService.InitiateCall(this.phoneString, null, "en");

                if (verifyResponse != null)
                {
                    this.referenceId = verifyResponse.ReferenceId;
                }
            }
        }

        /// <summary>
        /// Elapsed fires on a thread-pool thread, so the view change is posted to the UI thread;
        /// disabling the timer stops it from firing again.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.RunOnUiThread(() =>
           {
               if (this.resendButton != null)
               {
                   this.resendButton.Visibility = ViewStates.Visible;
               }
           });

            this.timer.Enabled = false;
        }

        private void ContinueButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.teleSignService != null)
                {
                    VerifyResponse verifyResponse = this.teleSignService.ValidateCode(this.referenceId, this.activationEditText.Text);

                    if (verifyResponse != null)
                    {
                        // Only CodeState.Valid counts as success; any other state gets the retry
                        // message.
                        if (verifyResponse.VerifyInfo.CodeState == CodeState.Valid)
                        {
                            var prefs = this.GetSharedPreferences("FlashPreferences", FileCreationMode.Private);

                            if (prefs != null)
                            {
                                var editor = prefs.Edit();

                                if (editor != null)
                                {
                                    // FirstLaunch false and TwoStepVerified true are written
                                    // together, and Commit saves them synchronously before the
                                    // dialog shows.
                                    editor.PutBoolean("FirstLaunch", false);
                                    editor.PutBoolean("TwoStepVerified", true);
                                    editor.Commit();
                                }
                            }

                            this.ShowSuccessDialog("Thank you. Your phone number has been verified.");
                        }
                        else
                        {
                            this.ShowDialog("There was an error activating your phone number. Please try again.");
                        }
                    }
                    else
                    {
                        ShowDialog("There was an error activating your phone number. Please try again.");
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, for example from a failed service call or a response without
                // VerifyInfo, shows the same retry message.
                this.ShowDialog("There was an error activating your phone number. Please try again.");
            }
        }

        private void ShowDialog(string message)
        {
            AlertDialog.Builder dialog = new AlertDialog.Builder(this);

            dialog.SetMessage(message);
          
            dialog.SetPositiveButton("Ok", (o, eventArgs) =>
            {
                dialog.Dispose();
            });

            dialog.Show();
        }

        private void ShowSuccessDialog(string message)
        {
            AlertDialog.Builder dialog = new AlertDialog.Builder(this);

            dialog.SetMessage(message);

            dialog.SetPositiveButton("Ok", (sender, e) =>
            {
                // Ok on the success dialog finishes this activity, returning to the screen below
                // it.
                this.Finish();
            });

            dialog.Show();
        }
    }
}
