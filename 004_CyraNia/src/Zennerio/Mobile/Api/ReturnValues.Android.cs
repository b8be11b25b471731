/*
 * Maps integer result codes to named members of a nested enum so callers can compare codes by name
 * instead of by number. Translate is the only conversion path here. It casts the raw integer
 * straight to ReturnLookups and falls back to UnknownError only if that conversion throws. Nothing
 * is stored and no setup or call order is needed. Zero is Success and nearly every other member is
 * negative. The numbering has several gaps, and two pairs of members share a value.
 */
namespace Zennerio.Mobile.Api
{
    /// <summary>
    /// Static holder with no fields. Translate can be called without an instance, and the enum is
    /// reached from outside as ReturnValues.ReturnLookups.
    /// </summary>
    public static class ReturnValues
    {
        /// <summary>
        /// Takes the integer exactly as received and makes no range or membership check. The
        /// returned enum value carries the same number that came in, whether or not a member is
        /// named for it.
        /// </summary>
        public static ReturnLookups Translate( int returnCode )
        {
            try
            {
                // Enum.ToObject converts by underlying value, not by name lookup, so an integer
                // with no named member still comes back as an enum value. For example, -75 lies in
                // the unnamed gap between -70 and -80. The result equals no member in a comparison
                // or switch, and its ToString gives "-75" rather than a name.
                return (ReturnLookups) System.Enum.ToObject( typeof( ReturnLookups ), returnCode );
            }
            catch
            {
                // Any exception from the conversion is caught here and reported as UnknownError
                // (-1). A code of -1 that actually arrives translates to the same member, so
                // callers see both cases alike.
                return ReturnLookups.UnknownError;
            }
        }

        /// <summary>
        /// The underlying type is int by default, matching Translate's parameter. Member names are
        /// unique, but values are not, because C# lets two members share one number. Declaration
        /// order mostly follows a descending series from 0, with jumps noted below.
        /// </summary>
        public enum ReturnLookups
        {
            /// <summary>
            /// Zero is also default(ReturnLookups), so an unassigned field or array element of this
            /// type reads as Success until set.
            /// </summary>
            Success                                         = 0,
            UnknownError                                    = -1,
            IdInvalid                                       = -2,
            DbInconsistent                                  = -3,
            DbError                                         = -4,
            StateInvalid                                    = -5,
            DataInconsistent                                = -6,
            PermissionDenied                                = -7,
            QuantityInsufficient                            = -8,
            ExpirationInvalid                               = -9,
            LoginFailed                                     = -10,
            AuthenticationFailed                            = -11,
            AuthenticationExpired                           = -12,
            UnconfirmedEmail                                = -13,
            VersionMismatch                                 = -14,
            AuthenticationDisabled                          = -15,
            EmailAlreadyConfirmed                           = -16,
            EmailConfirmFailed                              = -17,
            DbNoRowsFound                                   = -18,
            RegistrationFailedEmailExists                   = -19,
            TicketTransferSuccessToUnknownReceiver          = -20,
            DuplicateData                                   = -21,
            OfferlistingNotLive                             = -22,
            QuantityInvalid                                 = -23,
            BidpriceGreaterThanAsk                          = -24,
            RequiredFieldEmpty                              = -25,
            EmailNotVerified                                = -26,
            RemoveFailedEmailIsLogin                        = -27,
            SeatsNotConsecutive                             = -28,
            TicketsNotTradeable                             = -29,
            UnauthorizedTicketTransfer                      = -30,
            EmailInvalid                                    = -31,
            InvalidCharacters                               = -32,
            SellerBuyerAreSame                              = -33,
            PossibleChargesExceedBalance                    = -34,
            NotEnoughFunds                                  = -35,
            /// <summary>
            /// -36 is shared with the next member. Translate(-36) compares equal to both
            /// EmailReenterNomatch and PaymentProcessingFailedGracefully. A switch cannot carry
            /// case labels for both, since the compiler rejects two cases with one constant value.
            /// ToString may print either name.
            /// </summary>
            EmailReenterNomatch                             = -36,
            /// <summary>
            /// Same value as the member above, so the payment-processing numbers continue from -37
            /// without their own slot at -36.
            /// </summary>
            PaymentProcessingFailedGracefully               = -36,
            PaymentProcessingFailedUngracefully             = -37, 
            AvsmismatchTransVoided                          = -38,
            AvsmismatchTransVoidFailed                      = -39,
            BuyerSettlementFailedGracefully                 = -40,
            BuyerSettlementFailedUngracefully               = -41,
            SellerSettlementFailedGracefully                = -42,
            SellerSettlementFailedUngracefully              = -43,
            InsertEmailFailedEmailExists                    = -44,
            CreditCardReEnterErr                            = -45,
            InvalidSelectedValue							= -46,
            CardNumberInvalid							    = -47,
            PasswordConfirmPasswordDiff                     = -48,
            InvalidTicketPrice								= -49,
            MustBeEighteen									= -50,
            EmailIsNotReg                                   = -51,
            UnauthorizedTicketRedemption                    = -52,
            NameExists                                      = -53,
            WebloginExists                                  = -54,
            HhloginExists                                   = -55,
            OdOfferListingIdInvalid                         = -56,
            OdOfferListingPageViewInvalid                   = -57,
            PickupFlowTiksWaitingForPickup                  = -58,
            PickupFlowCannotVerifyPickup                    = -59,
            PickupFlowTiksRecalled                          = -60,
            PickupFlowTiksPickedUpAlready                   = -61,
            AccountLockedOut                                = -62,
            OfferlistingRetractionFailedNoTickets           = -63,
            BidSessionExpired                               = -64,
            MemberassociateactionNoneWaiting                = -65,
            MemberassociateactionTooManyWaiting             = -66,
            MemberassociateactionInvalidVerificationCode    = -67,
            MemberassociateactionRetriesExceed              = -68,
            ReleaseFailed                                   = -69,
            SeatsHaveDifferentAttributes                    = -70,
            /// <summary>
            /// Numbering jumps from -70 to -80 here and again from -81 to -90 below. Codes in those
            /// gaps, such as -75 or -85, translate to unnamed values.
            /// </summary>
            RfmaConfBadSettlementid                         = -80,
            RfmaConfNoRfmaFound                             = -81,
            RfmaEntryNotAllowed                             = -90,
            RfmaEntryUnknownError                           = -91,
            RfmaEntryNotEnoughFunds                         = -92,
            AttemptedUdpateInReadOnlyMode                   = -93,
            IdentificationReEnterErr                        = -94,
            CreditCardEmpty                                 = -95,
            IdentificationFieldEmpty                        = -96,
            AmountFieldEmpty                                = -97,
            InvalidAmount                                   = -98,
            IdIssueExpireDateSame                           = -99,
            InvalidIdErr                                    = -100,
            InvalidCustomDate                               = -101,
            InvalidBuyAfterTradeTime                        = -102,
            PastExpirationDate                              = -103,
            InvalidExpirationPastTradingTime                = -104,
            BidpriceMustBeGtZero                            = -105,
            OfferListingSalePending                         = -106,
            OfferListingSaleClosed                          = -107,
            OfferListingSaleClosedForEvent                  = -108,
            TicketCannotBeRecalledTransfered                = -109,
            /// <summary>
            /// -110 is shared with the next member, with the same effects as the -36 pair.
            /// Translate(-110) equals both DuplicateTicketForSameMember and InvalidTicketFaceValue,
            /// and a switch can name only one of them.
            /// </summary>
            DuplicateTicketForSameMember                    = -110,
            /// <summary>
            /// Shares -110 with the member above. The invalid-price members that follow continue
            /// from -111, so this pair is the only double use in that run.
            /// </summary>
            InvalidTicketFaceValue                          = -110,
            InvalidTicketFloorAmount                        = -111,
            InvalidTicketFloorPercent                       = -112,
            InvalidTicketCeilingAmount                      = -113,
            InvalidTicketCeilingPercent                     = -114,
            InvalidBidFloorAmount                           = -115,
            InvalidBidFloorPercent                          = -116,
            InvalidBidCeilingAmount                         = -117,
            InvalidBidCeilingPercent                        = -118,
            InvalidTicketAskPrice                           = -119,
            InvalidCalculatedTicketFloorAmount              = -120,
            TicketAskPriceBelowFloorPercent                 = -121,
            TicketAskPriceBelowFloorAmount                  = -122,
            TicketAskPriceAboveCeilingPercent               = -123,
            TicketAskPriceAboveCeilingAmount                = -124,
            InvalidBidPrice                                 = -125,
            InvalidCalculatedBidFloorAmount                 = -126,
            BidPriceBelowFloorPercent                       = -127,
            BidPriceBelowFloorAmount                        = -128,
            BidPriceAboveCeilingPercent                     = -129,
            BidPriceAboveCeilingAmount                      = -130,
            BidPriceAboveAskingPrice                        = -131,
            InvalidPhonenumberForm                          = -132,
            InvalidExtensionForm                            = -133,
            PhantomTicketsReleased                          = -134,
            ReportUploadErr                                 = -135,
            DashboardRestricted                             = -136,
            AccountActivityRestricted                       = -137,
            ReportDownloadErr                               = -138,
            ExpirationInvalidForEvent                       = -139,
            TicketAlreadyExist                              = -140,
            InvalidAutoSellPrice                            = -141,
            /// <summary>
            /// Numbering jumps from -141 to -150. Codes -142 through -149 have no name and pass
            /// through Translate as unnamed values.
            /// </summary>
            MemberCloseActiveBidsExist                      = -150,
            MemberCloseActiveListingsExist                  = -151,
            MemberCloseActiveTicketsExist                   = -152,
            MemberCloseActiveBalanceExists                  = -153,
            MemberCloseFailedUpdatingMemberRecord           = -154,
            MemberCloseInvalidStateTransition               = -155,
            MemberCloseNoLoginEmailFound                    = -156,
            MemberCloseNoEmailsFoundForMember               = -157,      
            MemberCloseMemberIsReadonly                     = -158,
            MemberCloseCannotTransitionFromClosedState      = -159,
            MemberClosePendingTransfersExist                = -160,
			TicketNotCancellable                            = -161,
            YouJustWonABid                 					= -162,
			InvalidGaSeatQty								= -163,
            CreditCardExpired								= -164,
            TicketsNotTransferable                          = -165,
            DbPrimaryKeyViolation                           = -166,
            CreditCardUpdateError                           = -167,
            IdentificationUpdateError                       = -168,
            /// <summary>
            /// +60 is the only positive value in the enum. It does not collide with -60, which is
            /// PickupFlowTiksRecalled. A sign test alone separates it from every other non-zero
            /// member. The descending series resumes at -169 on the next line, so numeric order and
            /// declaration order differ here.
            /// </summary>
            InvalidStateId                                  =  60,
            CreateBidsafeScheduledAction                    = -169,
            RfmaAutoFailed                                  = -170,
            RfmaApprovedAutoFailed                          = -171,
            RfmaCreatedNotifcationFailed                    = -172,
            RfmaCanceledNotifcationFailed                   = -173,
            SuccessfulPurchaseIncompleted                   = -174,
            PurchaseFailedWithRollback                      = -175,
            PurchaseFailedNoRollback                        = -176,
            MobileIdExist                                   = -177,
            MobileIdMisMatch                                = -178,
            ConnectionFeeMisMatch                           = -179,
            CreditCardAddFailed                             = -180,
            CreditCardUpdateFailed                          = -181,
            CreditCardDeleteFailed                          = -182,
            OfferListingModified                            = -183,
            ResetLinkExpired                                = -184,

            /// <summary>
            /// After -184 the values jump to -998 and -999. Any code from -185 to -997 translates
            /// to an unnamed value, as described for Translate.
            /// </summary>
            Unauthorized                                    = -998,
            NetworkIssue                                    = -999
        }
    }
}
