/*
 * Holds fixed strings for analytics reporting, grouped as screen names, UI control categories,
 * action verbs and control labels. The class has only const string members and no methods, so it
 * keeps no state and needs no call order. Because each value is a const, the compiler copies it
 * into every assembly that reads it, so an edited value shows up elsewhere only after those
 * assemblies are rebuilt.
 */
namespace Zennerio.Mobile
{
    /// <summary>
    /// Not static, so it can be instantiated, though an instance has nothing to hold; members are
    /// read through the type name, as in Analytics.HomeView.
    /// </summary>
    public class Analytics
    {
        // View Names
        public const string TermsView = "Accept Terms View";
        public const string HomeView = "Home View";
        public const string TermsDetailView = "Terms Detail View";
        public const string PrivacyDetailView = "Privacy Detail View";
        public const string LocationSelectView = "Select Event Location View";
        public const string WelcomeView = "Welcome View";
        public const string RulesView = "Rules View";
        public const string LoginView = "Login View";
        public const string BuyView = "Buy View";
        public const string AccountView = "Account View";
        public const string SettingsView = "Settings View";
        public const string MoreView = "More View";
        public const string AboutView = "About View";
        public const string MobileIDView = "Mobile ID View";
        public const string ListingGridView = "Listing Grid View";
        public const string BuyListingDetailView = "Buy Listing Detail View";
		public const string BuyListingReviewView = "Buy Listing Review View";
		public const string BuyConfirmationView = "Buy Confirmation View";
		public const string SellView = "Sell View";
		public const string SellReviewView = "Sell Review View";
		public const string ActiveTicketsView = "Active Tickets View";
		public const string MyTicketsView = "My Tickets View";
		public const string ActiveListingsView = "Active Listings View";
		public const string PendingTransfersView = "Pending Transfers View";
		public const string CreateAccountView = "Create Account View";

		/// <summary>
		/// Unlike every screen name above it, this value does not end in the word View.
		/// </summary>
		public const string BlockedNumberView = "Blocked Phone Number";

        // UI Categories
        public const string ButtonCategory = "Button";
        /// <summary>
        /// Category values name a kind of control, while the labels further down name one specific
        /// control.
        /// </summary>
        public const string PickerCategory = "Picker";
        public const string LocationCellCategory = "Location Cell";
        public const string TabBarItemCategory = "Tab Bar Item";
        public const string BuyCellCategory = "Buy Cell";
        public const string SegmentButtonCategory = "Segment Button";
        public const string FilterCategory = "Filter";
        public const string AccountCellCategory = "Account Cell";
        public const string MoreCellCategory = "More Cell";

        // UI Actions
        public const string TappedAction = "Tapped";
        /// <summary>
        /// The action group has just these two verbs, so any other kind of interaction needs a new
        /// constant here.
        /// </summary>
        public const string SelectedAction = "Selected";

        // UI Labels
        public const string MobileIDInfoLabel = "Mobile ID Info";
        public const string ScanAssistLabel = "Scan Assist";
        public const string SettingsLogoutButtonLabel = "Settings Logout";
        public const string PickerLocationLabel = "Location";
        public const string TermsAndConditionsLabel = "Terms and Conditions";
        public const string PrivacyPolicyLabel = "Privacy Policy";
        public const string AgreeTermsCheckLabel = "Agree to Terms";
        public const string DoNotAgreeTermsCheckLabel = "Do Not Agree to Terms";
        public const string AcceptTermsLabel = "Accept Terms";
        public const string WelcomeLoginLabel = "Welcome Login";
        public const string WelcomeBrowseLabel = "Welcome Browse";
        public const string LoginForgotPasswordLabel = "Login Forgot Password";
        public const string LoginCreateAccountLabel = "Login Create Account";
        public const string LoginLabel = "Login";
        public const string RegistrationCreateLabel = "Registratoin Create Account";
        public const string SportsLabel = "Sports";
        public const string PerformanceLabel = "Performance";
        public const string NeighborhoodGridLabel = "Neighborhood Grid";
        public const string SectionGridLabel = "Section Grid";
        public const string RowGridLabel = "Row Grid";
        public const string AvailableGridLabel = "Available Grid";
        public const string PriceGridLabel = "Price Grid";
        /// <summary>
        /// The value puts Grid first, while the neighbouring grid labels put Grid last.
        /// </summary>
        public const string QuantityGridLabel = "Grid Quantity";
        public const string QuantityDetailLabel = "Detail Quantity";
        public const string BuyContinueLabel = "Buy Continue";
        public const string PaymentMethodSelectedLabel = "Payment Selected";
        public const string ConfirmPaymentLabel = "Confirm Payment";
		/// <summary>
		/// These four labels carry the same text as ActiveTicketsView, MyTicketsView,
		/// ActiveListingsView and PendingTransfersView, minus the trailing word View.
		/// </summary>
		public const string ActiveTicketsLabel = "Active Tickets";
		public const string MyTicketsLabel = "My Tickets";
		public const string ActiveListingsLabel = "Active Listings";
		/// <summary>
		/// This name and ConfirmTransfer lack the Label suffix the rest of the group uses, yet they
		/// are label values like the others.
		/// </summary>
		public const string PendingTransfers = "Pending Transfers";
		public const string MyTicketsSellLabel = "Sell My Ticket";
		public const string MyTicketsTransferLabel = "Transfer My Ticket";
		public const string PreviewTransferLabel = "Preview Transfer";
		public const string PreviewSellLabel = "Preview Sell";
		public const string ConfirmSellLabel = "Confirm Sell";
		public const string ConfirmTransfer = "Confirm Transfer";
		public const string RetractLabel = "Retract";
		public const string RecallLabel = "Recall";

		/// <summary>
		/// The value's wording differs from the member name, so match reported labels by the value,
		/// not by the name.
		/// </summary>
		public const string AboutFlashLabel = "About Pinegrove Tix";
		public const string ContactUsLabel = "Contact Us";
    }
}
