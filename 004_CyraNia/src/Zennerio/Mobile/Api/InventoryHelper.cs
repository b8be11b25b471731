/*
 * Gives the mobile app typed access to the remote catalogue, fee and reference-data services
 * through generated clients held for the object's lifetime. The constructor builds each client
 * from ApiHelper.ServiceUrls and passes it to ApiHelper.SetupConnection. Most query methods then
 * send ApiHelper.SiteSkinId as a string, pass the response to ApiHelper.ValidateResponse with
 * true, and return the list or mapped object it carries. Numeric ids and counts go over the wire
 * as decimal text, so callers work with long and int. The fee methods copy the service's fee
 * fields into app-side Fee and TransferFee objects and parse the connection fee from text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Transfer;
using CyraNia.F.Services.Trade;
using CyraNia.F.Services.Utility;
using CyraNia.F.Services.Account;
using CyraNia.F.Services.Venue;
using CyraNia.F.Services.Shared;
using Zennerio.Mobile.Objects;

namespace Zennerio.Mobile.Api
{
    /// <summary>
    /// Each instance creates its own set of twelve clients rather than sharing them with other
    /// instances.
    /// </summary>
    public class InventoryHelper : IInventoryHelper
    {
        /// <summary>
        /// One client per remote service. Every client is readonly, assigned once in the
        /// constructor and reused by every call on this instance.
        /// </summary>
        private readonly GeneratedClient.CategoryServiceClient _categoryServiceClient;
        private readonly GeneratedClient.EventConfigServiceClient _eventConfigServiceClient;
        private readonly GeneratedClient.EventOwnerServiceClient _eventOwnerServiceClient;
        private readonly GeneratedClient.MemberServiceClient _memberServiceClient;
        private readonly GeneratedClient.OfferListingServiceClient _offerListingServiceClient;
        private readonly GeneratedClient.SiteSkinServiceClient _siteSkinServiceClient;
        private readonly GeneratedClient.TicketServiceClient _ticketServiceClient;
        private readonly GeneratedClient.TradeServiceClient _tradeServiceClient;
        private readonly GeneratedClient.TransferServiceClient _transferServiceClient;
        private readonly GeneratedClient.VenueServiceClient _venueServiceClient;

        /// <summary>
        /// Reference-data clients, read only by GetCountries and GetStates.
        /// </summary>
        private readonly GeneratedClient.CountryServiceClient _countryServiceClient;
        private readonly GeneratedClient.StateServiceClient _stateServiceClient;

        /// <summary>
        /// Pairs each client with the URL that ApiHelper.ServiceUrls returns for its
        /// ApiHelper.Services value, then hands it to ApiHelper.SetupConnection before any method
        /// can use it. All twelve clients are built here, so a failure in setup surfaces from the
        /// constructor and not from a later call.
        /// </summary>
        public InventoryHelper()
        {
            _memberServiceClient = new GeneratedClient.MemberServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Members));
            ApiHelper.SetupConnection(_memberServiceClient);
            _ticketServiceClient = new GeneratedClient.TicketServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Tickets));
            ApiHelper.SetupConnection(_ticketServiceClient);
            _transferServiceClient = new GeneratedClient.TransferServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Transfers));
            ApiHelper.SetupConnection(_transferServiceClient);
            _tradeServiceClient = new GeneratedClient.TradeServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Trades));
            ApiHelper.SetupConnection(_tradeServiceClient);
            _siteSkinServiceClient = new GeneratedClient.SiteSkinServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.SiteSkins));
            ApiHelper.SetupConnection(_siteSkinServiceClient);
            _categoryServiceClient = new GeneratedClient.CategoryServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Categories));
            ApiHelper.SetupConnection(_categoryServiceClient);
            _eventConfigServiceClient = new GeneratedClient.EventConfigServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.EventConfigs));
            ApiHelper.SetupConnection(_eventConfigServiceClient);
            _offerListingServiceClient = new GeneratedClient.OfferListingServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.OfferListings));
            ApiHelper.SetupConnection(_offerListingServiceClient);
            _eventOwnerServiceClient = new GeneratedClient.EventOwnerServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.EventOwners));
            ApiHelper.SetupConnection(_eventOwnerServiceClient);
            _venueServiceClient = new GeneratedClient.VenueServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Venues));
            ApiHelper.SetupConnection(_venueServiceClient);
            _countryServiceClient = new GeneratedClient.CountryServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Countries));
            ApiHelper.SetupConnection(_countryServiceClient);
            _stateServiceClient = new GeneratedClient.StateServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.States));
            ApiHelper.SetupConnection(_stateServiceClient);
        }

        /// <summary>
        /// Asks the trade service what a buyer would pay for quantity tickets from one offer
        /// listing. For example, offerListingId 42 and quantity 3 are sent as "42" and "3".
        /// </summary>
        public Fee GetBuyerFee(long offerListingId, int quantity)
        {
            try
            {
                FeeCalculationsResponse feeCalculationsResponse = _tradeServiceClient.GetBuyerFeeCalculations(ApiHelper.SiteSkinId.ToString(), offerListingId.ToString(), quantity.ToString());
                ApiHelper.ValidateResponse(feeCalculationsResponse, true);
                // If ConnectionFee is null or does not parse, TryParse leaves connectionFee at
                // zero and the Fee is still returned.
                decimal connectionFee;
                // The connection fee arrives as a string in US currency format, such as "$1.50" or
                // "1.50", and is parsed with en-US whatever the device culture.
                decimal.TryParse(feeCalculationsResponse.ConnectionFee, NumberStyles.Currency, CultureInfo.GetCultureInfo("en-US").NumberFormat, out connectionFee);

                // Buyer fees map SalesTaxOnTicket into SalesTaxOnTickets and leave AdmissionTax
                // unset. GetSellerFee does the reverse.
                return new Fee
                           {
                               ConnectionFee = connectionFee,
                               FeeWaived = feeCalculationsResponse.FeeWaived,
                               PurchasePrice = feeCalculationsResponse.PurchasePrice,
                               SalesTax = feeCalculationsResponse.SalesTaxOnFee,
                               SalesTaxOnTickets = feeCalculationsResponse.SalesTaxOnTicket,
                               TotalPrice = feeCalculationsResponse.TotalPrice
                           };
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists the events for the whole site skin. The literal "true" is the same flag that the
        /// category and venue queries send, and the category contract names it
        /// shouldEventsHaveActiveOfferListings.
        /// </summary>
        public List<EventConfigInfo> GetEvents()
        {
            try
            {
                EventConfigServiceResponse response = _siteSkinServiceClient.GetEventConfigs(ApiHelper.SiteSkinId.ToString(), "true");
                ApiHelper.ValidateResponse(response, true);

                return response.EventConfigs;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists the events in one category, sent with the same "true" filter flag as GetEvents.
        /// </summary>
        public List<EventConfigInfo> GetEventsByCategory(long categoryId)
        {
            try
            {
                EventConfigServiceResponse response = _categoryServiceClient.GetEventConfigs(ApiHelper.SiteSkinId.ToString(), categoryId.ToString(), "true");
                ApiHelper.ValidateResponse(response, true);

                return response.EventConfigs;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Needs both the category and the event owner, because the event-config service filters on
        /// the pair.
        /// </summary>
        public List<EventConfigInfo> GetEventsByEventOwner(long categoryId, long eventOwnerId)
        {
            try
            {
                EventConfigServiceResponse response = _eventConfigServiceClient.GetEventConfigs(ApiHelper.SiteSkinId.ToString(), categoryId.ToString(), eventOwnerId.ToString(), "true");
                ApiHelper.ValidateResponse(response, true);

                return response.EventConfigs;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches one event config by id but returns the response's whole EventConfigs list, so
        /// callers must pick the element themselves.
        /// </summary>
        public List<EventConfigInfo> GetEventConfigInfoById(long eventConfigInfoId)
        {
            try
            {
                EventConfigServiceResponse response = _eventConfigServiceClient.GetEventConfig(ApiHelper.SiteSkinId.ToString(), eventConfigInfoId.ToString());
                ApiHelper.ValidateResponse(response, true);

                return response.EventConfigs;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists the events at one venue, with the same "true" filter flag.
        /// </summary>
        public List<EventConfigInfo> GetEventsByVenue(long venueId)
        {
            try
            {
                EventConfigServiceResponse response = _venueServiceClient.GetEventConfigs(ApiHelper.SiteSkinId.ToString(), venueId.ToString(), "true");
                ApiHelper.ValidateResponse(response, true);

                return response.EventConfigs;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<CategoryInfo> GetLiveEventCategories()
        {
            try
            {
                // Asks for the child categories of the fixed parent id "2".
                // GetSportEventCategories differs only in passing "1".
                CategoryServiceResponse response = _categoryServiceClient.GetCategories(ApiHelper.SiteSkinId.ToString(), "2");
                ApiHelper.ValidateResponse(response, true);

                return response.Categories;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up one listing through the event-config service.
        /// </summary>
        public OfferListingInfo GetOfferListing(long offerListingId) 
        {
            try
            {
                OfferListingServiceResponse response = _eventConfigServiceClient.GetOfferListing(ApiHelper.SiteSkinId.ToString(), offerListingId.ToString());
                ApiHelper.ValidateResponse(response, true);

                // Returns the first entry, or null when the response list is empty.
                return response.OfferListings.FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<OfferListingInfo> GetOfferListings(long eventConfigId)
        {
            try
            {
                // Returns the offer listings for one event config exactly as the service lists
                // them.
                OfferListingServiceResponse response = _eventConfigServiceClient.GetOfferListings(ApiHelper.SiteSkinId.ToString(), eventConfigId.ToString());
                ApiHelper.ValidateResponse(response, true);

                return response.OfferListings;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Asks the trade service for the fees a seller would face when listing these tickets at
        /// pricePerTicket. An empty ticketIds list is sent as an empty string.
        /// </summary>
        public Fee GetSellerFee(long memberId, double pricePerTicket, List<long> ticketIds)
        {
            try
            {
                // The price is formatted with the invariant culture, so "12.5" is sent whatever the
                // device culture. Ticket ids are joined with commas, for example "4,9,12".
                FeeCalculationsResponse feeCalculationsResponse = _tradeServiceClient.GetSellerFeeCalculations(ApiHelper.SiteSkinId.ToString(), memberId.ToString(), pricePerTicket.ToString(CultureInfo.InvariantCulture), string.Join(",", ticketIds));
                ApiHelper.ValidateResponse(feeCalculationsResponse, true);
                decimal connectionFee;
                // Parsed the same way as in GetBuyerFee, so a missing or unparseable value becomes
                // zero.
                decimal.TryParse(feeCalculationsResponse.ConnectionFee, NumberStyles.Currency, CultureInfo.GetCultureInfo("en-US").NumberFormat, out connectionFee);

                // Seller fees carry AdmissionTax but no SalesTaxOnTickets.
                return new Fee
                           {
                               ConnectionFee = connectionFee,
                               FeeWaived = feeCalculationsResponse.FeeWaived,
                               PurchasePrice = feeCalculationsResponse.PurchasePrice,
                               SalesTax = feeCalculationsResponse.SalesTaxOnFee,
                               TotalPrice = feeCalculationsResponse.TotalPrice,
                               AdmissionTax = feeCalculationsResponse.AdmissionTax
                           };
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<CategoryInfo> GetSportEventCategories()
        {
            try
            {
                // Asks for the child categories of the fixed parent id "1".
                CategoryServiceResponse response = _categoryServiceClient.GetCategories(ApiHelper.SiteSkinId.ToString(), "1");
                ApiHelper.ValidateResponse(response, true);

                return response.Categories;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the event owners in a category, which the app exposes as teams.
        /// </summary>
        public List<EventOwnerInfo> GetTeams(long categoryId)
        {
            try
            {
                EventOwnerServiceResponse response = _eventOwnerServiceClient.GetEventOwners(ApiHelper.SiteSkinId.ToString(), categoryId.ToString());
                ApiHelper.ValidateResponse(response, true);

                return response.EventOwners;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public TransferFee GetTransferFee(long memberId, string toEmailAddress, List<long> tickets)
        {
            try
            {
                // Ticket ids are comma-joined as in GetSellerFee, and toEmailAddress is passed
                // through unchanged for the service to price the transfer.
                TransferFeeCalculationsResponse transferFeeCalculationsResponse = _transferServiceClient.GetTransferFeeCalculations(ApiHelper.SiteSkinId.ToString(), memberId.ToString(), toEmailAddress, string.Join(",", tickets));
                ApiHelper.ValidateResponse(transferFeeCalculationsResponse, true);

                // Each field is copied one to one. Nothing is parsed or recomputed here.
                return new TransferFee
                           {
                               ConnectionFees = transferFeeCalculationsResponse.ConnectionFees,
                               IsFeeIgnored = transferFeeCalculationsResponse.IsFeeIgnored,
                               IsFeeWaived = transferFeeCalculationsResponse.IsFeeWaived,
                               TaxOnConnectionFees = transferFeeCalculationsResponse.TaxOnConnectionFees,
                               TotalConnectionFee = transferFeeCalculationsResponse.TotalConnectionFee,
                               TotalTaxOnConnectionFee = transferFeeCalculationsResponse.TotalTaxOnConnectionFee,
                               TotalTransferFee = transferFeeCalculationsResponse.TotalTransferFee,
                               TransferFeeText = transferFeeCalculationsResponse.TransferFeeText,
                               TransferFees = transferFeeCalculationsResponse.TransferFees,
                               WaiveTransferFeeReason = transferFeeCalculationsResponse.WaiveTransferFeeReason
                           };
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the seating-map value as the plain string the service gives. Unlike the list
        /// queries, it skips ValidateResponse.
        /// </summary>
        public string GetVenueMapUrl(long eventConfigId)
        {
            try
            {
                //get url separately as this service responds with the url as a long string
                string response = _eventConfigServiceClient.GetEventConfigVenueSeatingMapImage(ApiHelper.SiteSkinId.ToString(), eventConfigId.ToString());

                return response;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<VenueInfo> GetVenues()
        {
            try
            {
                // Lists every venue for the site skin.
                VenueServiceResponse response = _venueServiceClient.GetVenues(ApiHelper.SiteSkinId.ToString());
                ApiHelper.ValidateResponse(response, true);

                return response.Venues;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Has no try block, so exceptions from the client or from ValidateResponse go straight to
        /// the caller.
        /// </summary>
        public List<CountryInfo> GetCountries()
        {
            CountryServiceResponse response = _countryServiceClient.GetCountries(ApiHelper.SiteSkinId.ToString());
            ApiHelper.ValidateResponse(response, true);

            return response.Countries;
        }

        public List<StateInfo> GetStates()
        {
            // Returns the states for the site skin as one flat list.
            StateServiceResponse response = _stateServiceClient.GetStates(ApiHelper.SiteSkinId.ToString());
            ApiHelper.ValidateResponse(response, true);

            return response.States;
        }

        /// <summary>
        /// Sends the id and requested width as strings and returns the image bytes directly. No
        /// site skin id is sent and no response validation runs.
        /// </summary>
        public byte[] GetBrandingImage(long eventConfigId, int widthInPixels) 
        {
            return _eventConfigServiceClient.GetBrandingImage(eventConfigId.ToString(), widthInPixels.ToString());
        }
    }
}
