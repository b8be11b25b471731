// Stand-in for the outside servers the app talks to, in one program on loopback:
//   /<Service>.svc/...  the marketplace's REST API (api.ticketing.example), JSON as the app's
//                       AndroidCustomSerializer (Newtonsoft defaults) reads and writes, Basic auth;
//   /telesign/...       the phone-verification service (rest.telesign.com);
//   /site/...           the website's password-reset form (www.ticketing.example).
// Start: dotnet run --project stubs/TicketServer [--urls http://127.0.0.1:PORT] [--seed FILE]
// (or PORT=N in the environment); prints "listening on http://127.0.0.1:PORT" once ready.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CyraNia.F.Services.Account;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Shared;
using CyraNia.F.Services.Trade;
using CyraNia.F.Services.Transfer;
using CyraNia.F.Services.Utility;
using CyraNia.F.Services.Venue;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using RL = Zennerio.Mobile.Api.ReturnValues.ReturnLookups;

namespace TicketServer
{
    public static class Program
    {
        static Store store;
        static readonly Dictionary<string, Verification> verifications = new Dictionary<string, Verification>();
        class Verification { public string Phone; public string Code; public string Method; public string Entered; public DateTime At; }

        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(Microsoft.Extensions.Logging.LogLevel.Warning);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
                builder.WebHost.UseUrls("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "5080"));
            var seed = builder.Configuration["seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
            store = Store.Load(seed);

            var app = builder.Build();
            MapApi(app);
            MapTeleSign(app);
            MapSite(app);

            app.Start();
            foreach (var address in app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses)
                Console.WriteLine("listening on " + address);
            app.WaitForShutdown();
        }

        // ---- plumbing ----------------------------------------------------------------------------------

        static string Q(HttpContext c, string name) { return c.Request.Query[name].ToString(); }
        static string R(HttpContext c, string name) { return Convert.ToString(c.Request.RouteValues[name], CultureInfo.InvariantCulture); }
        static long L(string s) { long v; return long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0; }
        static long? LN(string s) { long v; return long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : (long?)null; }
        static List<long> Ids(string s) { return (s ?? "").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(L).ToList(); }
        static List<byte> States(string s) { return Ids(s).Select(x => (byte)x).ToList(); }
        /// <summary>The member a call is for: the body's MemberId, else the MemberId header.</summary>
        static long Who(HttpContext c, BaseInfo info) { return info?.MemberId ?? L(c.Request.Headers["MemberId"].ToString()); }

        static IResult Json(object o, int status = 200) { return Results.Text(JsonConvert.SerializeObject(o), "application/json", Encoding.UTF8, status); }

        /// <summary>Runs a handler under the store's lock; a refusal becomes a T with its StatusCode,
        /// ErrorCode (a ReturnLookups number) and ErrorMessages. HTTP status stays 200 either way,
        /// since the client reads the body's StatusCode.</summary>
        static IResult Reply<T>(Func<T> handler) where T : ServiceResponse, new()
        {
            T response;
            try
            {
                lock (store) response = handler();
                response.StatusCode = "200";
                response.StatusDescription = "OK";
                response.ErrorCode = (int)RL.Success;
                response.ErrorMessages = response.ErrorMessages ?? new List<string>();
            }
            catch (ApiError e)
            {
                response = new T { StatusCode = e.Status, StatusDescription = e.Code.ToString(), ErrorCode = (int)e.Code, ErrorMessages = new List<string> { e.Message } };
                Console.WriteLine("refused (" + (int)e.Code + " " + e.Code + "): " + e.Message);
            }
            return Json(response);
        }

        static async Task<T> Body<T>(HttpContext c)
        {
            using (var reader = new StreamReader(c.Request.Body, Encoding.UTF8))
                return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
        }

        static void Get<T>(RouteGroupBuilder g, string pattern, Func<HttpContext, T> f) where T : ServiceResponse, new()
        {
            g.MapGet(pattern, (HttpContext c) => Reply(() => f(c)));
        }

        static void Post<TIn, T>(RouteGroupBuilder g, string pattern, Func<HttpContext, TIn, T> f) where T : ServiceResponse, new()
        {
            g.MapPost(pattern, async (HttpContext c) =>
            {
                TIn input;
                try { input = await Body<TIn>(c); }
                catch (JsonException e) { return Json(new T { StatusCode = "400", ErrorCode = (int)RL.InvalidCharacters, ErrorMessages = new List<string> { "Bad request body: " + e.Message } }); }
                if (input == null) return Json(new T { StatusCode = "400", ErrorCode = (int)RL.RequiredFieldEmpty, ErrorMessages = new List<string> { "The request has no body." } });
                return Reply(() => f(c, input));
            });
        }

        // ---- the REST API -----------------------------------------------------------------------------

        static void MapApi(WebApplication app)
        {
            var api = app.MapGroup("");
            // Every .svc call carries the app's Basic credentials; anything else is 401.
            api.AddEndpointFilter(async (ctx, next) =>
            {
                var header = ctx.HttpContext.Request.Headers["Authorization"].ToString();
                string pair = null;
                if (header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                    try { pair = Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(6).Trim())); } catch (FormatException) { }
                if (pair == null || !store.ApiUsers.Any(u => u.User + ":" + u.Password == pair))
                {
                    Console.WriteLine("401: " + ctx.HttpContext.Request.Path + " without valid credentials");
                    ctx.HttpContext.Response.Headers["WWW-Authenticate"] = "Basic realm=\"api\"";
                    return Results.StatusCode(401);
                }
                // A member call from a phone whose mobile id is no longer the member's (another phone signed in over it) is 401.
                var request = ctx.HttpContext.Request;
                Member caller;
                lock (store) caller = store.Members.FirstOrDefault(m => m.Id == L(request.Headers["MemberId"].ToString()));
                if (caller != null && !request.Path.StartsWithSegments("/Login.svc") && caller.MobileId != request.Headers["MobileId"].ToString())
                {
                    Console.WriteLine("401: " + request.Path + " from a phone whose mobile id is no longer member " + caller.Id + "'s");
                    return Results.StatusCode(401);
                }
                return await next(ctx);
            });

            // Login.svc
            Post<LoginInfo, LoginServiceResponse>(api, "/Login.svc", (c, i) => store.Login(i));
            Post<MemberInfo, RegisterServiceResponse>(api, "/Login.svc/Create", (c, i) => store.CreateMember(i));

            // Members.svc (member calls take a BaseInfo body naming the member)
            Post<MobileIdentifierInfo, ServiceResponse>(api, "/Members.svc/Delete", (c, i) => { store.DeleteMobileId(i); return new ServiceResponse(); });
            Post<BaseInfo, SettlementMethodServiceResponse>(api, "/Members.svc/PaymentSettlementMethods", (c, i) =>
            {
                var id = Who(c, i); store.Member(id);
                return new SettlementMethodServiceResponse { SettlementMethods = store.Cards.Where(x => x.Member == id).Select(store.CardInfo).ToList() };
            });
            Post<CreditCardInfo, ServiceResponse>(api, "/Members.svc/CreditCards", (c, i) => { i.MemberId = Who(c, i); store.AddCard(i); return new ServiceResponse(); });
            Post<BaseInfo, BuddyListServiceResponse>(api, "/Members.svc/BuddyList", (c, i) =>
            {
                var id = Who(c, i); store.Member(id);
                return new BuddyListServiceResponse
                {
                    BuddyList = store.Buddies.Where(b => b.Member == id).Select(b => new BuddyInfo
                    {
                        MemberId = store.MemberByEmail(b.Email)?.Id, FirstName = b.FirstName, LastName = b.LastName, EmailAddress = b.Email,
                        DisplayName = b.FirstName + " " + b.LastName, PhoneNumber = b.Phone,
                    }).ToList()
                };
            });
            Post<BaseInfo, EventConfigServiceResponse>(api, "/Members.svc/FutureEventConfigs/{n}", (c, i) =>
                new EventConfigServiceResponse { EventConfigs = store.FutureEvents(Who(c, i), (int)L(R(c, "n")), new List<byte>()) });
            // ts: ticket states to leave out (the app's "excludeTicketStates")
            Post<BaseInfo, EventConfigServiceResponse>(api, "/Members.svc/FutureEventConfigs", (c, i) =>
                new EventConfigServiceResponse { EventConfigs = store.FutureEvents(Who(c, i), (int)L(Q(c, "ne")), States(Q(c, "ts"))) });
            Post<BaseInfo, OfferListingServiceResponse>(api, "/Members.svc/OfferListings", (c, i) =>
            {
                var id = Who(c, i); store.Member(id);
                return new OfferListingServiceResponse { OfferListings = store.Listings.Where(l => l.Seller == id && l.Active && l.Tickets.Count > 0).Select(store.ListingInfo).ToList() };
            });
            // ts: ticket states to include (none = all); ec: one event (none = all)
            Post<BaseInfo, GroupedTicketServiceResponse>(api, "/Members.svc/GroupedTickets", (c, i) =>
                new GroupedTicketServiceResponse { GroupedTickets = store.GroupedTickets(Who(c, i), LN(Q(c, "ec")), States(Q(c, "ts"))) });

            // SiteSkins.svc: skins nearest the given latitude/longitude first
            Get(api, "/SiteSkins.svc", c =>
            {
                decimal lat, lng;
                bool near = decimal.TryParse(Q(c, "ml"), NumberStyles.Float, CultureInfo.InvariantCulture, out lat) & decimal.TryParse(Q(c, "mg"), NumberStyles.Float, CultureInfo.InvariantCulture, out lng);
                var skins = near ? store.SiteSkins.OrderBy(s => (s.Latitude - lat) * (s.Latitude - lat) + (s.Longitude - lng) * (s.Longitude - lng)) : store.SiteSkins.OrderBy(s => s.Id);
                return new SiteSkinServiceResponse { SiteSkins = skins.Select(s => new SiteSkinInfo { SiteSkinId = s.Id, Name = s.Name }).ToList() };
            });
            Get(api, "/SiteSkins.svc/{ss}/EventConfigs", c => Events(store.VisibleEvents(L(R(c, "ss")), Q(c, "acl") == "true")));

            // Categories.svc: children of a parent (1 sports, 2 performances) with their event counts
            Get(api, "/Categories.svc", c =>
            {
                long skin = L(Q(c, "ss")), parent = L(Q(c, "pc"));
                var visible = store.VisibleEvents(skin, true).ToList();
                return new CategoryServiceResponse
                {
                    Categories = store.Categories.Where(x => x.Parent == parent)
                        .Select(x => new CategoryInfo { CategoryId = x.Id, CategoryName = x.Name, EventsCount = visible.Count(e => e.Category == x.Id) }).ToList()
                };
            });
            Get(api, "/Categories.svc/{id}/EventConfigs", c =>
            {
                long id = L(R(c, "id"));
                return Events(store.VisibleEvents(L(Q(c, "ss")), Q(c, "acl") == "true").Where(e => e.Category == id || store.Categories.Any(x => x.Id == e.Category && x.Parent == id)));
            });

            // EventConfigs.svc
            Get(api, "/EventConfigs.svc", c =>
            {
                long? category = LN(Q(c, "ci")), owner = LN(Q(c, "eo"));
                return Events(store.VisibleEvents(L(Q(c, "ss")), Q(c, "acl") == "true").Where(e => (category == null || category == 0 || e.Category == category) && (owner == null || owner == 0 || e.Owner == owner)));
            });
            Get(api, "/EventConfigs.svc/{id:long}", c => new EventConfigServiceResponse { EventConfigs = new List<EventConfigInfo> { store.EventInfo(store.Event(L(R(c, "id")))) } });
            Get(api, "/EventConfigs.svc/{id:long}/OfferListings", c =>
            {
                var e = store.Event(L(R(c, "id")));
                return new OfferListingServiceResponse { OfferListings = store.LiveListings(e.Id).OrderBy(l => l.Price).Select(store.ListingInfo).ToList() };
            });
            Get(api, "/EventConfigs.svc/OfferListings", c => OneListing(L(Q(c, "ol"))));
            // The seating map answer is the map's URL as a JSON string.
            api.MapGet("/EventConfigs.svc/{id:long}/venueseatingmaps", (HttpContext c) =>
            {
                lock (store)
                {
                    var e = store.Events.FirstOrDefault(x => x.Id == L(R(c, "id")));
                    return e == null ? Results.NotFound() : Json("https://www.ticketing.example/venuemaps/" + e.Venue + ".png");
                }
            });
            api.MapGet("/EventConfigs.svc/{id:long}/Branding/{width:int}", (HttpContext c) =>
            {
                lock (store)
                {
                    var e = store.Events.FirstOrDefault(x => x.Id == L(R(c, "id")));
                    return e == null ? Results.NotFound() : Results.Bytes(Branding(e, (int)L(R(c, "width"))), "image/bmp");
                }
            });

            // OfferListings.svc
            Get(api, "/OfferListings.svc/{id:long}", c => OneListing(L(R(c, "id"))));
            Post<ListingInfo, OfferListingServiceResponse>(api, "/OfferListings.svc/CreateOfferListing", (c, i) =>
            {
                i.MemberId = Who(c, i);
                return new OfferListingServiceResponse { OfferListings = new List<OfferListingInfo> { store.CreateListing(i) } };
            });
            Post<OfferListingInfo, OfferListingServiceResponse>(api, "/OfferListings.svc/UpdateOfferListing", (c, i) =>
            {
                i.MemberId = Who(c, i);
                return new OfferListingServiceResponse { OfferListings = new List<OfferListingInfo> { store.UpdateListing(i) } };
            });

            // EventOwners.svc, Venues.svc, Countries.svc, States.svc, SecretQuestions.svc
            Get(api, "/EventOwners.svc", c =>
            {
                long? category = LN(Q(c, "ci"));
                var visible = store.VisibleEvents(L(Q(c, "ss")), true).ToList();
                return new EventOwnerServiceResponse
                {
                    EventOwners = store.EventOwners.Where(o => category == null || category == 0 || o.Category == category)
                        .Select(o => new EventOwnerInfo { EventOwnerId = o.Id, EventOwnerName = o.Name, RedirectLinkEnabled = 0, EventsCount = visible.Count(e => e.Owner == o.Id) }).ToList()
                };
            });
            Get(api, "/Venues.svc", c =>
            {
                var visible = store.VisibleEvents(L(Q(c, "ss")), true).ToList();
                return new VenueServiceResponse { Venues = store.Venues.Select(v => new VenueInfo { VenueId = v.Id, VenueName = v.Name, EventsCount = visible.Count(e => e.Venue == v.Id) }).ToList() };
            });
            Get(api, "/Venues.svc/{id:long}/EventConfigs", c =>
            {
                long id = L(R(c, "id"));
                return Events(store.VisibleEvents(L(Q(c, "ss")), Q(c, "acl") == "true").Where(e => e.Venue == id));
            });
            Get(api, "/Countries.svc", c => new CountryServiceResponse { Countries = store.Countries.Select(x => new CountryInfo { CountryId = x.Id, Name = x.Name, Abbreviation = x.Abbreviation }).ToList() });
            Get(api, "/States.svc", c => new StateServiceResponse { States = store.States.Select(x => new StateInfo { StateId = x.Id, CountryId = x.Country, Name = x.Name, Abbreviation = x.Abbreviation }).ToList() });
            Get(api, "/SecretQuestions.svc", c => new SecretQuestionServiceResponse { SecretQuestions = store.SecretQuestions.Select(x => new SecretQuestionInfo { SecretQuestionId = x.Id, Question = x.Question }).ToList() });

            // Trades.svc: buying (no BidId) or accepting a bid (BidId); v2_trade is the same trade
            Func<HttpContext, TradeInfo, TradeServiceResponse> trade = (c, i) =>
            {
                i.MemberId = Who(c, i);
                Listing listing;
                var t = store.Trade(i, out listing);
                var tickets = t.Tickets.Select(store.Ticket).ToList();
                return new TradeServiceResponse
                {
                    TradeActionId = t.Id, TicketIds = t.Tickets.ToArray(), NeighborhoodName = tickets[0].Neighborhood, SectionName = tickets[0].Section,
                    RowName = tickets[0].Row, SeatName = string.Join(", ", tickets.Select(x => x.Seat)),
                };
            };
            Post(api, "/Trades.svc", trade);
            Post(api, "/Trades.svc/v2_trade", trade);
            Get(api, "/Trades.svc/BuyerFeeCalculations", c => store.BuyerFee(L(Q(c, "ol")), (int)L(Q(c, "qtb"))));
            Get(api, "/Trades.svc/SellerFeeCalculations", c =>
            {
                // The price is read in the invariant culture; a comma decimal such as "12,5" is read as 12.5 too.
                decimal price;
                decimal.TryParse(Q(c, "ppt").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out price);
                return store.SellerFee(L(Q(c, "mid")), price, Ids(Q(c, "tics")));
            });

            // Transfers.svc (tas: 1 or Pending, 2 or Accepted, 3 or Recalled; empty = all)
            Post<TransferInfo, ServiceResponse>(api, "/Transfers.svc", (c, i) =>
            {
                i.MemberId = Who(c, i);
                var made = store.Transfer(i);
                return new TransferServiceResponse { TransferActionId = made[0].Id };
            });
            Get(api, "/Transfers.svc", c =>
            {
                long member = L(Q(c, "mi")); long? id = LN(Q(c, "ta")), state = LN(Q(c, "tas"));
                switch (Q(c, "tas").ToLowerInvariant()) { case "pending": state = Store.TransferPending; break; case "accepted": state = Store.TransferAccepted; break; case "recalled": state = Store.TransferRecalled; break; }
                return new TransferListServiceResponse
                {
                    Transfers = store.Transfers.Where(t => t.From == member && (id == null || id == 0 || t.Id == id) && (state == null || state == 0 || t.State == state))
                        .OrderByDescending(t => t.Created).Select(store.TransferInfo).ToList()
                };
            });
            Get(api, "/Transfers.svc/TransferFeeCalculations", c => store.TransferFee(L(Q(c, "mi")), Q(c, "tem"), Ids(Q(c, "tics"))));
            api.MapPost("/Transfers.svc/{id:long}/RecallTransfer", (HttpContext c) =>
                Reply(() => { store.Recall(L(R(c, "id")), LN(c.Request.Headers["MemberId"].ToString())); return new ServiceResponse(); }));

            // Log.svc: the app's error log, printed one entry a line
            api.MapPost("/Log.svc/Log", async (HttpContext c) =>
            {
                var logs = await Body<List<global::Api.Log>>(c) ?? new List<global::Api.Log>();
                foreach (var log in logs)
                    Console.WriteLine("client log [" + log.Level + "] " + log.Category + ": " + log.Message);
                return Results.Ok();
            });
        }

        static EventConfigServiceResponse Events(IEnumerable<Event> events)
        {
            return new EventConfigServiceResponse { EventConfigs = events.Select(store.EventInfo).ToList() };
        }

        static OfferListingServiceResponse OneListing(long id)
        {
            return new OfferListingServiceResponse { OfferListings = new List<OfferListingInfo> { store.ListingInfo(store.Listing(id)) } };
        }

        /// <summary>The event's banner: a 24-bit BMP, width x width/4 pixels, in a colour made from the
        /// event's category and id.</summary>
        static byte[] Branding(Event e, int width)
        {
            width = Math.Max(8, Math.Min(width, 2048));
            int height = Math.Max(2, width / 4), stride = (width * 3 + 3) / 4 * 4, size = 54 + stride * height;
            var bmp = new byte[size];
            Action<int, int> put = (at, v) => BitConverter.GetBytes(v).CopyTo(bmp, at);
            bmp[0] = (byte)'B'; bmp[1] = (byte)'M'; put(2, size); put(10, 54); put(14, 40); put(18, width); put(22, height);
            bmp[26] = 1; bmp[28] = 24; put(34, stride * height);
            byte r = (byte)(40 + e.Category * 7 % 200), g = (byte)(60 + e.Id * 13 % 180), b = (byte)(90 + e.Venue * 29 % 160);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    int p = 54 + y * stride + x * 3;
                    bmp[p] = b; bmp[p + 1] = g; bmp[p + 2] = r;
                }
            return bmp;
        }

        // ---- phone verification (/telesign) -------------------------------------------------------------

        static object TsStatus(int code, string description) { return new { code, description, updated_on = DateTime.UtcNow.ToString("o") }; }
        static IResult TsError(int status, int code, string description)
        {
            return Json(new { reference_id = (string)null, status = TsStatus(10000 + status, "Failed"), errors = new[] { new { code, description } } }, status);
        }

        static void MapTeleSign(WebApplication app)
        {
            // Only the "TSA " prefix is checked here, so any customer id and any signature pass.
            // The phone-verification service itself checks the customer id and the request's HMAC
            // signature and refuses a request where they do not match.
            var ts = app.MapGroup("/telesign");
            // Requests are signed "TSA <customer id>:<signature>"; an unsigned one is refused.
            ts.AddEndpointFilter(async (ctx, next) =>
                ctx.HttpContext.Request.Headers["Authorization"].ToString().StartsWith("TSA ")
                    ? await next(ctx) : TsError(401, -30000, "Invalid Customer ID or signature."));

            Func<string, Func<HttpContext, Task<IResult>>> send = method => async c =>
            {
                var form = c.Request.HasFormContentType ? await c.Request.ReadFormAsync() : null;
                var phone = new string((form?["phone_number"].ToString() ?? "").Where(char.IsDigit).ToArray());
                var code = form?["verify_code"].ToString() ?? "";
                if (phone.Length < 7 || phone.Length > 15) return TsError(400, -10001, "Invalid Request: PhoneNumber Parameter: phone_number must be 7 to 15 digits.");
                if (code.Length == 0 || !code.All(char.IsDigit)) return TsError(400, -10001, "Invalid Request: verify_code must be digits.");
                var reference = Guid.NewGuid().ToString("N").ToUpperInvariant();
                lock (verifications) verifications[reference] = new Verification { Phone = phone, Code = code, Method = method, At = DateTime.UtcNow };
                // No SMS or call is placed: the code is only printed to the console and kept in
                // memory under a new reference id, unlike the service, which delivers it to the
                // phone.
                Console.WriteLine((method == "sms" ? "SMS to " : "call to ") + phone + ": " + code);
                return Json(new
                {
                    reference_id = reference, sub_resource = method, errors = new object[0],
                    status = TsStatus(method == "sms" ? 290 : 103, method == "sms" ? "Message in progress" : "Call in progress"),
                    verify = new { code_state = "UNKNOWN", code_entered = "" },
                });
            };
            ts.MapPost("/v1/verify/sms", send("sms"));
            ts.MapPost("/v1/verify/call", send("call"));

            // Status, and with verify_code the check: VALID only for the code sent for this reference.
            ts.MapGet("/v1/verify/{referenceId}", (HttpContext c) =>
            {
                Verification v;
                lock (verifications)
                {
                    if (!verifications.TryGetValue(R(c, "referenceId"), out v)) return TsError(404, -20001, "Transaction not found.");
                    var entered = Q(c, "verify_code");
                    if (entered.Length > 0) v.Entered = entered;
                }
                // The status always reports the message as delivered or the call as completed,
                // with no delivery behind it; the state depends only on whether a code was entered
                // and whether it equals the stored one.
                var state = v.Entered == null ? "UNKNOWN" : v.Entered == v.Code ? "VALID" : "INVALID";
                Console.WriteLine("verify " + v.Phone + ": " + (v.Entered ?? "(no code)") + " -> " + state);
                return Json(new
                {
                    reference_id = R(c, "referenceId"), sub_resource = v.Method, errors = new object[0],
                    status = TsStatus(v.Method == "sms" ? 200 : 100, v.Method == "sms" ? "Delivered to handset" : "Call completed"),
                    verify = new { code_state = state, code_entered = v.Entered ?? "" },
                });
            });

            // PhoneID score: numbers of 10 to 15 digits are taken as mobile numbers and allowed;
            // shorter ones are flagged high risk.
            ts.MapGet("/v1/phoneid/score/{phone}", (HttpContext c) =>
            {
                var phone = new string(R(c, "phone").Where(char.IsDigit).ToArray());
                if (phone.Length < 7 || phone.Length > 15) return TsError(400, -10001, "Invalid Request: PhoneNumber Parameter: phone_number must be 7 to 15 digits.");
                // Phone type and risk here come only from the number of digits, whereas the
                // service derives them by looking up the number itself.
                bool ok = phone.Length >= 10;
                return Json(new
                {
                    reference_id = Guid.NewGuid().ToString("N").ToUpperInvariant(), sub_resource = "score", errors = new object[0],
                    status = TsStatus(300, "Transaction successfully completed"),
                    numbering = new { original = new { complete_phone_number = phone } },
                    phone_type = new { code = ok ? 2 : 10, description = ok ? "MOBILE" : "INVALID" },
                    risk = new { level = ok ? "low" : "high", recommendation = ok ? "allow" : "block", score = ok ? 100 : 900 },
                });
            });
        }

        // ---- website (/site) ---------------------------------------------------------------------------

        static void MapSite(WebApplication app)
        {
            // The password-reset form: 200 "OK" for a known member's e-mail, 404 otherwise.
            app.MapPost("/site/Account/ForgotPassword", async (HttpContext c) =>
            {
                var email = c.Request.HasFormContentType ? (await c.Request.ReadFormAsync())["email"].ToString() : "";
                Member m;
                lock (store) m = store.MemberByEmail(email);
                if (m == null)
                {
                    Console.WriteLine("password reset: no member " + email);
                    return Results.Text("Not Found", "text/plain", Encoding.UTF8, 404);
                }
                // No e-mail goes out: only this line is printed, whereas the site's form mails the
                // member a reset link.
                Console.WriteLine("password reset link sent to " + m.Email);
                return Results.Text("OK", "text/plain", Encoding.UTF8, 200);
            });
        }
    }
}
