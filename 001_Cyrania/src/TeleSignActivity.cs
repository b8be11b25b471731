/*
 * Collects a phone number and a verification choice, checks the number with TeleSignService and
 * starts an SMS or voice-call code, then opens VerificationActivity to enter that code. OnCreate
 * wires the views and the service; ContinueButton_Click validates the inputs, prefixes the country
 * code, scores the number and, on success, passes the reference id, full number and chosen method
 * to the next screen. Every failure, including any exception, ends in a dialog and leaves this
 * screen open.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Zennerio.Mobile;

namespace Cyrania
{
    [Activity(Label = "TeleSignActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenLayout | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
    public 	class TeleSignActivity : CyraniaActivity
    {
        /// <summary>
        /// Set once in OnCreate; a view missing from the layout makes ValidateInputs throw, which
        /// the click handler catches and reports as the generic error.
        /// </summary>
        private TeleSignService teleSignService { get; set; }
        private Button continueButton { get; set; }
        private EditText phoneEditText { get; set; }
        private Spinner countrySpinner { get; set; }
        private Spinner verificationSpinner { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.TeleSignLayout);

            this.teleSignService = new TeleSignService();

            this.continueButton = FindViewById<Button>(Resource.Id.continueButton);

            if (this.continueButton != null)
                this.continueButton.Click += ContinueButton_Click;

            this.phoneEditText = FindViewById<EditText>(Resource.Id.cellEditText);
            this.countrySpinner = FindViewById<Spinner>(Resource.Id.countrySpinner);
            this.verificationSpinner = FindViewById<Spinner>(Resource.Id.cellVerificationSpinner);
              
        }

        private void ContinueButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A null service also falls to the required-fields message in the else branch.
                if (this.teleSignService != null && ValidateInputs())
                {
                    // The code is prepended with no separator, e.g. code 1 and "5550100" give
                    // "15550100".
                    string fullPhoneString = this.GetCountryCode() + this.phoneEditText.Text;

                    // The number is scored first; a null score or response shows the error message.
                    var scoreInfo = this.teleSignService.ScoreLookup(fullPhoneString, "ATCK");

                    if (scoreInfo != null)
                    {
                        // Send SMS
                        if (this.verificationSpinner.SelectedItemPosition == 1)
                        {
                            // Position 1 means SMS; because ValidateInputs rejects 0, every other
                            // position goes to the call branch.
                            VerifyResponse verifyResponse = this.teleSignService.SendSms(fullPhoneString);

                            if (verifyResponse != null)
                            {
                                // The reference id returned by the send is what
                                // VerificationActivity later checks the typed code against.
                                this.ShowValidationScreen(verifyResponse.ReferenceId, fullPhoneString, this.verificationSpinner.SelectedItemPosition);
                            }
                            else
                                this.ShowDialog("There was an error trying to register your phone number. Please try again.");
                        }
                        else // Initiate Call
                        {
                            VerifyResponse verifyResponse = this.teleSignService.InitiateCall(fullPhoneString, null, "en");

                            if (verifyResponse != null)
                            {
                                this.ShowValidationScreen(verifyResponse.ReferenceId, fullPhoneString, this.verificationSpinner.SelectedItemPosition);
                            }
                            else
                                this.ShowDialog("There was an error trying to register your phone number. Please try again.");
                        }
                    }
                    else
                        this.ShowDialog("There was an error trying to register your phone number. Please try again.");
                }
                else
                {
                    this.ShowDialog("Country Code, Phone Number, and Verification Option are required. Please try again.");
                }
            }
            catch (Exception exc)
            {
                this.ShowDialog("There was an error trying to register your phone number. Please try again.");
            }
        }

        /// <summary>
        /// The method travels as its spinner position in string form; VerificationActivity parses
        /// it back and uses the same rule, 1 for SMS and anything else for a call.
        /// </summary>
        private void ShowValidationScreen(string referenceId, string phoneString, int verificationMethod)
        {
            Intent verificationIntent = new Intent(this, typeof(VerificationActivity));

            verificationIntent.PutExtra("ReferenceId", referenceId);
            verificationIntent.PutExtra("PhoneString", phoneString);
            verificationIntent.PutExtra("VerificationMethod", verificationMethod.ToString());

            this.StartActivity(verificationIntent);
        }

        private int GetCountryCode()
        {
            // Every position, including ones the switch does not list, yields 1, so the spinner
            // choice does not change the prefix.
            int countryCode = 1; // Default to US

            switch(this.countrySpinner.SelectedItemPosition)
            {
                case 0:  // United States
                    countryCode = 1;
                    break;
                case 1:
                    countryCode = 1;
                    break;
                case 2:
                    countryCode = 1;
                    break;
            }

            return countryCode;
        }

        private bool ValidateInputs()
        {
            // Position 0 in either spinner counts as nothing chosen, so the first entry of each
            // list cannot be submitted.
            if(String.IsNullOrEmpty(phoneEditText.Text) || countrySpinner.SelectedItemPosition == 0 || verificationSpinner.SelectedItemPosition == 0)
            {
                return false;
            }

            return true;
        }

        private void ShowDialog(string message)
        {
            AlertDialog.Builder dialog = new AlertDialog.Builder(this);;

            dialog.SetMessage(message);

            // Tapping Ok closes the dialog and disposes the builder; the screen stays open for
            // another try.
            dialog.SetPositiveButton("Ok", (o, eventArgs) =>
            {
                dialog.Dispose();
            });

            dialog.Show();
        }
    }
}
