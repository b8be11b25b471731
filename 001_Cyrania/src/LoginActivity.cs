/*
 * Signs the user in with an email and password, and sends a password reset request for the entered
 * email. Both button handlers run their work on a thread-pool task: they show a loading indicator
 * through RunOnUiThread first and hide it in a continuation once the task ends. Because of this,
 * every view change inside _loginBtn_Click and _forgotPassword_Click goes through RunOnUiThread.
 * The "return" extra decides where a successful sign-in leads: without it HomeActivity is started
 * with its history cleared, and with it the screen reports Result.Ok to its caller and finishes.
 * An empty or invalid field gets a red background and a faded-in message beside it.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text.Method;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using Cyrania.Activities.Account;
using Cyrania.Activities.Inventory;
using Android.Runtime;
using static Zennerio.Mobile.Api.ReturnValues;

namespace Cyrania
{
    [Activity (Label = "Login", ConfigurationChanges= Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]			
	public class LoginActivity : CyraniaActivity
	{
		private EditText _email;
		private EditText _password;
		private Button _loginBtn;
		private Button _createBtn;
		private TextView _forgotPassword;
		private TextView _emailErrorMsg;
		private TextView _pwdErrorMsg;
        /// <summary>
        /// Holds the background of the first field ever highlighted. It is captured once and reused
        /// by RemoveErrorHighlight for either field.
        /// </summary>
        private Drawable _defaultEditTextDrawable;
        private Animation _fadeIn;
        private Animation _fadeOut;
        private ScrollView _scrollView;
        private AlertDialog.Builder dialog;

        protected override void OnCreate (Bundle bundle)
		{			
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.LoginPage);
            dialog = new AlertDialog.Builder(this);

            _email = FindViewById<EditText>(Resource.Id.useremail);
            _emailErrorMsg = FindViewById<TextView>(Resource.Id.emailerror);
            _password = FindViewById<EditText>(Resource.Id.userpassword);
            _pwdErrorMsg = FindViewById<TextView>(Resource.Id.pwderror);
            _loginBtn = FindViewById<Button>(Resource.Id.loginbtn);
            _createBtn = FindViewById<Button>(Resource.Id.createnewaccountbtn);
            _forgotPassword = FindViewById<TextView>(Resource.Id.losepasswordbtn);
            _scrollView = FindViewById<ScrollView>(Resource.Id.loginScrollView);

            // screw android and leaving fade-in/fade-out animations out of material design :/
            _fadeIn = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_in);
            _fadeOut = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_out);

            if (_loginBtn != null)
            {
                // The handler runs on a worker task so that the synchronous call to
                // FsApplication.Logic.LogIn inside _loginBtn_Click stays off the UI thread.
                _loginBtn.Click += (sender, args) =>
                    {
                        Task.Factory.StartNew(() =>
                        {
                            GAManager.SendEvent("Button", "Tapped","Login", null);
                            RunOnUiThread(() => ShowLoading("Loading..."));
                            _loginBtn_Click(sender, args);
                        }).ContinueWith((res) =>
                        {
                            RunOnUiThread(() => HideLoading());
                        });
                    };
            }

            if (_forgotPassword != null)
            {
                // Same pattern as the login button: the reset request runs on a worker task, and
                // the continuation hides the indicator.
                _forgotPassword.Click += (sender, args) =>
                {
                    Task.Factory.StartNew(() =>
                    {
                        RunOnUiThread(() => ShowLoading("Processing..."));
                        _forgotPassword_Click(sender, args);
                    }).ContinueWith((res) =>
                    {
                        RunOnUiThread(() => HideLoading());
                    });
                };
            }

            if (_createBtn != null)
            {
                _createBtn.Click += delegate
                {
                    GAManager.SendEvent("Button", "Tapped", "Login Create Account", null);
                    // Request code 99999 marks a sign-up from the normal flow, and 100 marks one
                    // started for a caller that expects a result. OnActivityResult tells them
                    // apart, and the 100 path also forwards "return" to RegisterActivity.
                    if (!Intent.GetBooleanExtra("return", false))
                    {
                        // User is coming from the HomeActivity so we will go to the homeActivity afterwards
                        Intent intent = new Intent(this, typeof(RegisterActivity));
                        StartActivityForResult(intent, 99999);
                    }
                    else
                    {
                        Intent intent = new Intent(this, typeof(RegisterActivity));
                        intent.PutExtra("return", true);
                        StartActivityForResult(intent, 100);
                    }
                };
            }
            
		}

        protected override void OnResume()
        {
			base.OnResume ();
			GAManager.SendPageView("Login View");
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			// A successful registration with request 99999 simply closes this screen. With request
			// 100 it also passes Result.Ok on to whatever started this login, so both screens
			// close in turn. Any other result leaves this screen open.
			if (requestCode == 99999 && resultCode == Result.Ok)
			{
				Finish();
			}
			if (requestCode == 100 && resultCode == Result.Ok)
			{
				// This basically tells the event/ticket detail pages to try the purchase again which requires login
				SetResult(Result.Ok);
				Finish();
			}
		}

		/// <summary>
		/// Runs on the worker task started by the login button, so every view change here is posted
		/// with RunOnUiThread.
		/// </summary>
		private void _loginBtn_Click (object sender, EventArgs e)
		{
            var dialog = new AlertDialog.Builder(this);
			
			string username = _email.Text;
			string password = _password.Text;
	
			// The first attempt is always made without force.
			bool forceLogin = false;

            // Whitespace-only input counts as empty. The username is checked first, so when both
            // fields are blank only the email field is flagged and the password is not checked.
            if (string.IsNullOrWhiteSpace(username))
            {
                RunOnUiThread(() => ApplyErrorHighlight(_email));       // if unable to validate username, highlight box to be red
                RunOnUiThread(() => ShowViewErrorMsg(Resources.GetString(Resource.String.verification_error_username), _emailErrorMsg));
                FsApplication.ScrollToFocusOnView(this, _scrollView, _email, 5);
                return;
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                RunOnUiThread(() => ApplyErrorHighlight(_password));     // if unable to validate password, highlight box to be red
                RunOnUiThread(() => ShowViewErrorMsg(Resources.GetString(Resource.String.verification_error_password), _pwdErrorMsg));
                FsApplication.ScrollToFocusOnView(this, _scrollView, _password, 5);
                return;
            }
                    
			// Each case below returns. Only results without a matching case reach
			// FsApplication.HandleIssues at the end of the method.
			ReturnLookups loginResult = FsApplication.Logic.LogIn(username, password, forceLogin);
            switch (loginResult)
            {
                // Both results mean the account is active on another device. Continue repeats the
                // sign-in with force set to true on a worker, and moves on only when that second
                // call succeeds.
                case ReturnLookups.MobileIdExist:
                case ReturnLookups.MobileIdMisMatch:
                    dialog.SetMessage("You are already logged in on another device. Continuing will log you out of that device.");
                    dialog.SetPositiveButton("Continue", (senders, args) =>
                    {
                        dialog.Dispose();
                        Task.Factory.StartNew(() => FsApplication.Logic.LogIn(username, password, true)).ContinueWith(res => RunOnUiThread(() =>
                        {
                        // Any result other than Success, including another device conflict, goes
                        // to FsApplication.HandleIssues, and the user stays on this screen.
                        if (res.Result != ReturnLookups.Success)
                        {
                            FsApplication.HandleIssues(this, this, res.Result);
                            return;
                        }
                        if (!Intent.GetBooleanExtra("return", false))
                        {
                            // User is coming from the HomeActivity so we will go to the homeActivity afterwards
                            Intent intent = new Intent(this, typeof(HomeActivity));
                            Helpers.ClearHistory(intent);
                            // Unlike the Success case below, this path reopens the tab named by
                            // HomeActivity.LastTab and calls Finish on the hosting HomeActivity
                            // before starting the new one.
                            HomeActivity homeActivity = Parent as HomeActivity;
                            if (homeActivity != null)
                            {
                                string tab = homeActivity.LastTab;
                                if (!string.IsNullOrWhiteSpace(tab)) intent.PutExtra("tab", tab);
                                homeActivity.Finish();
                            }
                            StartActivity(intent);
                        }
                        else
                        {
                            SetResult(Result.Ok);
                            Finish();
                        }
                        }));
                    });
                    dialog.SetNegativeButton("Cancel", (senders, args) =>
                    {
                        dialog.Dispose();
                    });
                    RunOnUiThread( ()=>
                    {
                        dialog.Show();
                    });
                    return;
                case ReturnLookups.AccountLockedOut:
                case ReturnLookups.AuthenticationDisabled:
                    // Locked and disabled accounts get the same message. The dialog cannot be
                    // cancelled, so only its button closes it.
                    dialog.SetCancelable(false);
                    dialog.SetMessage("This account has been disabled. Please contact support");
                    dialog.SetPositiveButton("Continue", (senders, args) =>
                    {
                        dialog.Dispose();
                        
                    });
                    RunOnUiThread(() => {
                        dialog.Show();
                    });
                    return;
                // Wrong credentials leave both fields as typed, with no highlight; only the dialog
                // reports the failure.
                case ReturnLookups.LoginFailed:
                    dialog.SetCancelable(false);
                    dialog.SetMessage("Incorrect username or password");
                    dialog.SetPositiveButton("Continue", (senders, args) =>
                    {
                        dialog.Dispose();

                    });
                    RunOnUiThread(() => {
                        dialog.Show();
                    });
                    return;
                // When "return" is set, this screen hands Ok back to its caller and finishes.
                case ReturnLookups.Success: // If we have passed all tests.. let's move on!
                    if (!Intent.GetBooleanExtra("return", false))
                    {
                        // User is coming from the HomeActivity so we will go to the homeActivity afterwards
                        Intent intent = new Intent(this, typeof(HomeActivity));
                        Helpers.ClearHistory(intent);
                        HomeActivity homeActivity = Parent as HomeActivity;
                        if (homeActivity != null)
                        {
                            // The hosting HomeActivity's current tab tag is handed to the new
                            // HomeActivity in the "tab" extra. A blank tag is not passed.
                            string tab = homeActivity.TabHost.CurrentTabTag;
                            if (!string.IsNullOrWhiteSpace(tab)) intent.PutExtra("tab", tab);
                        }
                        StartActivity(intent);
                    }
                    else
                    {
                        SetResult(Result.Ok);
                    }
                    // Runs for both branches, so with "return" set the caller receives Result.Ok
                    // as this screen closes.
                    Finish();
                    return;
            }
			
			FsApplication.HandleIssues(this, this, loginResult);
		}
					
				
		/// <summary>
		/// Also runs on a worker task. It validates the email, submits the reset request through
		/// FsApplication.Logic.SubmitForgotPassword with FsApplication.BaseWebSiteURL, and shows
		/// the outcome in a dialog.
		/// </summary>
		private void _forgotPassword_Click (object sender, EventArgs e)
		{
			GAManager.SendEvent("Button", "Tapped","Login Forgot Password", null);
            var dialog = new AlertDialog.Builder(this);
			string username = _email.Text;

			// Default value only; the request below overwrites it before it is read.
			ReturnLookups resetResult = new ReturnLookups ();
			
			// Unlike sign-in, the value must also pass IsAnEmail, so a bare word that the login
			// button would send as a username is rejected here.
			if (string.IsNullOrWhiteSpace(username) || !username.IsAnEmail())
			{
                RunOnUiThread(() => ApplyErrorHighlight(_email));
                RunOnUiThread(() => ShowViewErrorMsg(Resources.GetString(Resource.String.verification_error_username), _emailErrorMsg));
                FsApplication.ScrollToFocusOnView(this, _scrollView, _email, 5);
				return;
			}
                
            resetResult = FsApplication.Logic.SubmitForgotPassword (FsApplication.BaseWebSiteURL, username);

			switch (resetResult)
			{
				// An unregistered email gets the same submitted message and cleared highlight as a
				// successful request.
				case ReturnLookups.Success: 
				case ReturnLookups.EmailIsNotReg:
                    RunOnUiThread(() => RemoveErrorHighlight(_email));       // if everything validates, make sure there are no error highlights showing
                    RunOnUiThread(() => HideViewErrorMsg(_emailErrorMsg));
                    dialog.SetCancelable(false);
					dialog.SetMessage(Resource.String.inbox_password_request_submitted);
					dialog.SetPositiveButton("OK", (eb, ef) =>
					{
						dialog.Dispose();
					});
                    RunOnUiThread(() => { dialog.Show(); });
					break;
                // No rows found and any other result show the same general error. Any highlight
                // left from an earlier attempt stays as it is.
                case ReturnLookups.DbNoRowsFound:
                    dialog.SetCancelable(false);
                    dialog.SetMessage(Resource.String.inbox_general_error);
                    dialog.SetPositiveButton("OK", (eb, ef) =>
                    {
                        dialog.Dispose();
                    });
                    RunOnUiThread(() => { dialog.Show(); });
                    break;
                default:
                    dialog.SetCancelable(false);
                    dialog.SetMessage(Resource.String.inbox_general_error);
                    dialog.SetPositiveButton("OK", (eb, ef) =>
                    {
                        dialog.Dispose();
                    });
                    RunOnUiThread(() => { dialog.Show(); });
                    break;
            }
            
        }

        public override void OnBackPressed()
		{
			// When this screen is hosted inside HomeActivity, back is handed to the host;
			// otherwise the default back behaviour applies.
			if (!(Parent is HomeActivity))
			{
				base.OnBackPressed ();
			}
			else
			{
				Parent.OnBackPressed();
			}
		}

        protected override void OnPause()
        {
            // Hides the soft keyboard using the email field's window token, so the keyboard does
            // not stay up after the screen leaves.
            if (_email != null) ((InputMethodManager)GetSystemService(Activity.InputMethodService)).HideSoftInputFromWindow(_email.WindowToken, HideSoftInputFlags.None);
            base.OnPause();
        }


        //  UI helpers
        private void ApplyErrorHighlight(TextView tv)
        {
            // Null views are ignored. Only the first highlighted view's background is saved, and
            // RemoveErrorHighlight later restores that saved background to whichever field it is
            // given.
            if (tv != null)
            {
                // save default background for this editText
                if (_defaultEditTextDrawable == null) _defaultEditTextDrawable = tv.Background;
                // save padding (its all programmatic at this stage) - no padding available in the styles available
                int paddingTop = tv.PaddingTop;
                int paddingLeft = tv.PaddingLeft;
                int paddingBottom = tv.PaddingBottom;
                int paddingRight = tv.PaddingRight;
                // set highlighted drawable
                tv.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.input_background_error));
                // re-apply padding measurements - as we sometimes loose base padding not inherited from library/style resources
                tv.SetPadding(paddingLeft, paddingTop, paddingRight, paddingBottom);
            }
        }

        private void RemoveErrorHighlight(TextView tv)
        {
            // Does nothing until ApplyErrorHighlight has saved a background.
            if (tv != null && _defaultEditTextDrawable != null)
            {
                tv.SetBackgroundDrawable(_defaultEditTextDrawable);
            }
        }

        private void ShowViewErrorMsg(string msg, TextView tv)
        {
            // Shows nothing if the fade-in animation did not load.
            if (msg != null && tv != null && _fadeIn != null)
            {
                tv.Visibility = ViewStates.Visible;
                tv.Text = msg;
                tv.StartAnimation(_fadeIn);
            }
        }

        private void HideViewErrorMsg(TextView tv)
        {
            if (tv != null && _fadeOut != null)
            {
                tv.Text = "";
                tv.StartAnimation(_fadeOut);
                // Set right after the fade-out starts. Invisible, unlike Gone, keeps the message's
                // space in the layout, so the fields below do not move.
                tv.Visibility = ViewStates.Invisible;
            }
        }

  
    }
}
