// Stands in for the operator's billing, network-control and OTP back end: subscribers (balances, free
// resources, eligible bundles, roaming, security level, Mo'Nice deals, emergency top-up offers and loans,
// support cases, orders, assigned products, password), vouchers, places and card payments, loaded from
// subscribers.json and changed only by requests (or a test's SetPaid).
// Every reply is computed from the request and this state.
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json;

namespace MadServer
{
    public sealed class MadState
    {
        /// <summary>resultCode of a failed ONNET call; HttpService and the managers treat 1 and -1 as errors.</summary>
        public const int FailCode = 1;
        public const string SecureHost = "secure-gateway.example";
        private const double MB = 1024 * 1024;
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly int[] TransferSizesMb = { 25, 50, 100, 250, 500, 1024, 2048 };

        private readonly object _gate = new object();
        private readonly List<Pending> _pending = new List<Pending>();
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _dealSessions = new Dictionary<string, string>();
        private readonly HashSet<string> _paid = new HashSet<string>();

        public MadState(string path)
        {
            var file = JsonSerializer.Deserialize<StateFile>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            Subscribers = file.Subscribers;
            Vouchers = file.Vouchers;
            Catalog = file.Catalog;
            Places = file.Places;
        }

        /// <summary>MSISDN of the SIM in "this phone": checkOnnet answers for it; null or unknown means not on net.</summary>
        public string Phone { get; set; }
        public List<Subscriber> Subscribers { get; }
        public List<Voucher> Vouchers { get; }
        public List<BundleCategory> Catalog { get; }
        public List<Place> Places { get; }

        public Subscriber Find(string msisdn) => Subscribers.FirstOrDefault(s => s.Msisdn == Normalise(msisdn));
        public double Airtime(string msisdn) => Find(msisdn)?.Balances.Sum(b => b.Amount) ?? 0;
        public double DataBytes(string msisdn) => Find(msisdn)?.Resources.Where(r => r.Service == "GPRS").Sum(r => r.Remaining) ?? 0;

        /// <summary>Latest OTP made for an MSISDN (donor or Mo'Nice/emergency subscriber) or a workflow sessionId.</summary>
        public string GetOtp(string msisdnOrSessionId)
        {
            lock (_gate)
            {
                return _pending.LastOrDefault(p => p.SessionId == msisdnOrSessionId || p.Msisdn == Normalise(msisdnOrSessionId))?.Otp;
            }
        }

        /// <summary>Marks a card payment paid (reference = the page's amount or spCode). Only tests call this.</summary>
        public void SetPaid(string msisdn, string reference)
        {
            lock (_gate)
            {
                _paid.Add(Normalise(msisdn) + "|" + reference);
            }
        }

        public bool IsPaid(string msisdn, string reference)
        {
            lock (_gate)
            {
                return _paid.Contains(Normalise(msisdn) + "|" + reference);
            }
        }

        public string SessionMsisdn(string jsessionId)
        {
            lock (_gate)
            {
                return jsessionId != null && _sessions.TryGetValue(jsessionId, out var msisdn) ? msisdn : null;
            }
        }

        // ---- ONNET gateway (replies carry resultCode/resultMessageCode/resultMessage/friendlyCustomerMessage/payload)

        public object CheckOnnet()
        {
            lock (_gate)
            {
                var sub = Find(Phone);
                if (sub == null)
                {
                    // No session token: ONNetHelper decides "NotOnnet".
                    return Reply(0, "api-con-002", "This device is not on the Prirodex network.", new { secureHost = SecureHost, sessionToken = (string)null, securityLevel = (string)null, friendlySecurityLevel = (string)null });
                }
                var token = NewId();
                _tokens[token] = sub.Msisdn;
                return Ok(new { secureHost = SecureHost, sessionToken = token, securityLevel = sub.SecurityLevel, friendlySecurityLevel = Friendly(sub) }, "api-con-000");
            }
        }

        /// <summary>Returns the reply and the new JSESSIONID (null for an unknown sid).</summary>
        public (object Reply, string SessionId) CreateOnnetSession(string sid)
        {
            lock (_gate)
            {
                if (string.IsNullOrEmpty(sid) || !_tokens.TryGetValue(sid, out var msisdn))
                {
                    // Not 1/-1: HttpService would re-create the session and re-send this same call without end.
                    return (Reply(2, "api-cos-002", "The session token is not valid."), null);
                }
                var id = NewId();
                _sessions[id] = msisdn;
                return (Ok(new { msisdn }, "api-cos-000"), id);
            }
        }

        public object SubscriptionDetails(string msisdn) => WithSubscriber(msisdn, sub =>
            Ok(new { msisdn = sub.Msisdn, name = sub.Name, productName = sub.ProductName }, "api-gsd-000"));

        public object Balance(string msisdn) => WithSubscriber(msisdn, sub =>
            Ok(new
            {
                msisdn = sub.Msisdn,
                status = "Active",
                balances = sub.Balances.Select((b, i) => new { accountType = b.AccountType, description = b.Description, balanceAmount = Math.Round(b.Amount, 2), balanceDate = b.Expiry, showExpiry = b.Expiry != null, rank = i }).ToList(),
            }, "api-gb-000"));

        public object FreeResources(string msisdn) => WithSubscriber(msisdn, sub =>
            Ok(sub.Resources.Select(r => new
            {
                info = r.TypeName,
                service = r.Service,
                subscriberFreeResource = new
                {
                    type = r.Type, typeName = r.TypeName, measure = r.Measure, service = r.Service,
                    totalAmount = Num(r.Remaining), usedAmount = Num(r.Used),
                    totalAmountAndMeasure = Num(r.Remaining) + " " + r.Measure, usedAmountAndMeasure = Num(r.Used) + " " + r.Measure,
                    startBillCycle = r.StartBillCycle, endBillCycle = r.EndBillCycle,
                },
            }).ToList(), "api-gfr-000"));

        public object SetMsisdnNonSecure(string msisdn) => WithSubscriber(msisdn, sub =>
        {
            sub.SecurityLevel = "0";
            return Ok(new { securityLevel = sub.SecurityLevel, friendlySecurityLevel = Friendly(sub) }, "api-smns-000", "Your number is now unprotected.");
        }, new { });

        public object ProductConfiguration(string msisdn) => WithSubscriber(msisdn, sub =>
            Ok(new[]
            {
                new
                {
                    serviceId = sub.Msisdn, name = sub.ProductName, productStatus = "Active", productType = "Prepaid",
                    assignedAttributeList = new[] { new { name = "Roaming_options", value = RoamingText(sub.Roaming) } },
                },
            }, "api-gpc-000"));

        public object ChangeRoaming(string serviceId, string option, string action) => WithSubscriber(serviceId, sub =>
        {
            if (!sub.RoamingEligible)
            {
                return Fail("api-pwsrr-003", "This number is not eligible for international roaming.");
            }
            if (action == "Remove")
            {
                sub.Roaming = "None";
            }
            else if (action == "Add" && (option == "Full_roaming" || option == "SMS_only"))
            {
                sub.Roaming = option;
            }
            else
            {
                return Fail("api-pwsrr-004", "The roaming request is not valid.");
            }
            var order = NewId().Substring(0, 8);
            return Ok(new
            {
                orderId = order, orderStatus = "Submitted", serviceId = sub.Msisdn, applicationDate = DateTime.Now.ToString("s"),
                orderActions = new[] { new { orderActionId = order + "-1", orderActionStatus = "Submitted" } },
            }, "api-pwsrr-000", "Your roaming request has been submitted.");
        });

        public object EligibleBundles(string msisdn) => WithSubscriber(msisdn, sub =>
            Ok(new[]
            {
                new
                {
                    name = "Eligible Bundles", hasProducts = true,
                    nodeChildren = Catalog.Where(c => sub.Eligible.Contains(c.Name)).Select(c => new
                    {
                        name = c.Name, hasProducts = true,
                        nodeChildren = c.Types.Select(t => new
                        {
                            name = t.Name, hasProducts = true,
                            nodeChildren = t.Bundles.Select((b, i) => new { productName = b.ProductName, huaweiRef = b.HuaweiRef, price = b.Price, priceFormatted = "R" + Money(b.Price), type = "bundle", rank = i }).ToList(),
                        }).ToList(),
                    }).ToList(),
                },
            }, "api-geb-000"));

        public object PurchaseBundle(string msisdn, string huaweiRef) => WithSubscriber(msisdn, sub =>
        {
            var bundle = Catalog.Where(c => sub.Eligible.Contains(c.Name)).SelectMany(c => c.Types).SelectMany(t => t.Bundles).FirstOrDefault(b => b.HuaweiRef == huaweiRef);
            if (bundle == null)
            {
                return Fail("api-pb-004", "This bundle is not available for your number.");
            }
            if (!Debit(sub, bundle.Price))
            {
                return Fail("api-pb-010", $"You do not have enough airtime to buy {bundle.ProductName} (R{Money(bundle.Price)}). Please recharge and try again.");
            }
            if (bundle.Gives != null)
            {
                AddResource(sub, bundle.Gives, bundle.Gives.Remaining);
            }
            sub.History.Add($"bundle {bundle.HuaweiRef} R{Money(bundle.Price)}");
            return Ok(new { isImmediatelyAvailable = true }, "api-pb-000", $"You have bought {bundle.ProductName} for R{Money(bundle.Price)}.");
        });

        public object RedeemVoucher(string msisdn, string number) => WithSubscriber(msisdn, sub =>
        {
            var voucher = Vouchers.FirstOrDefault(v => v.Number == number?.Trim());
            if (voucher == null)
            {
                return Fail("api-rv-002", "The voucher number you entered is not valid.");
            }
            if (voucher.Used)
            {
                return Fail("api-rv-003", "This voucher has already been used.");
            }
            voucher.Used = true;
            Credit(sub, voucher.Value);
            sub.History.Add($"voucher {voucher.Number} R{Money(voucher.Value)}");
            return Ok(null, "api-rv-000", $"R{Money(voucher.Value)} has been loaded to {sub.Msisdn}. Your airtime balance is R{Money(sub.Balances.Sum(b => b.Amount))}.");
        });

        public object QueryTransferableResources(string donor, string recipient) => WithPair(donor, recipient, (from, to) =>
        {
            var data = from.Resources.Where(r => r.Service == "GPRS" && r.Remaining > 0).OrderBy(r => r.Remaining).ToList();
            if (data.Count == 0)
            {
                return Fail("api-qtr-003", "The subscription does not have any resources to transfer.");
            }
            var sizes = TransferSizesMb.Where(mb => mb * MB <= data.Last().Remaining);
            return Ok(new
            {
                // The largest data resource is the one that can be transferred.
                resourceList = data.Skip(data.Count - 1).Select(r => new { unitsType = r.Type, unitsTypeName = r.TypeName, unitsLeftAmount = Num(r.Remaining) }).ToList(),
                demoninationList = new[] { new { productName = "Data", denominations = sizes.Select(mb => new { desc = mb >= 1024 ? mb / 1024 + "GB" : mb + "MB", amount = mb.ToString(Inv) }).ToList() } },
                remainingMonthlyLimit = "2048",
                remainingDailyLimit = "500",
            }, "api-qtr-000");
        });

        public object InitiateTransferAirtime(string donor, string recipient, string amountText) => WithPair(donor, recipient, (from, to) =>
        {
            var amount = ParseAmount(amountText);
            if (amount <= 0 || from.Balances.Sum(b => b.Amount) < amount)
            {
                return Fail("api-ita-004", $"You do not have enough airtime to transfer R{Money(amount)}.");
            }
            NewPending("airtime", null, from.Msisdn, 6, () =>
            {
                if (!Debit(from, amount))
                {
                    return "You do not have enough airtime for this transfer.";
                }
                Credit(to, amount);
                from.History.Add($"airtime to {to.Msisdn} R{Money(amount)}");
                return null;
            });
            return Ok(new { transferAirtime = false }, "api-ita-000", $"A one-time PIN has been sent to {from.Msisdn}.");
        });

        public object InitiateTransferData(string donor, string recipient, string resource, string denomination) => WithPair(donor, recipient, (from, to) =>
        {
            var source = from.Resources.FirstOrDefault(r => r.Service == "GPRS" && r.Type == resource && r.Remaining > 0);
            var bytes = ParseAmount(denomination) * MB;
            if (source == null || bytes <= 0 || source.Remaining < bytes)
            {
                return Fail("api-itd-003", "The subscription does not have any resources to transfer.");
            }
            NewPending("data", null, from.Msisdn, 6, () =>
            {
                if (source.Remaining < bytes)
                {
                    return "The subscription does not have enough data for this transfer.";
                }
                source.Remaining -= bytes;
                AddResource(to, source, bytes);
                from.History.Add($"data to {to.Msisdn} {denomination}MB");
                return null;
            });
            return Ok(new { }, "api-itd-000", $"A one-time PIN has been sent to {from.Msisdn}.");
        });

        /// <summary>completeTransferAirtime / completeTransferData: the OTP of the donor's pending transfer.</summary>
        public object CompleteTransfer(string kind, string msisdn, string otp)
        {
            lock (_gate)
            {
                var pending = _pending.LastOrDefault(p => p.Kind == kind && p.Msisdn == Normalise(msisdn));
                if (pending == null)
                {
                    return Fail("api-ctr-001", "There is no transfer waiting for a one-time PIN.", new { transferAirtime = false });
                }
                if (pending.Otp != otp?.Trim())
                {
                    return Fail("api-ctr-002", "The OTP entered is incorrect.", new { transferAirtime = false });
                }
                _pending.Remove(pending);
                var error = pending.Apply();
                return error != null
                    ? Fail("api-ctr-003", error, new { transferAirtime = false })
                    : Ok(new { transferAirtime = true }, "api-ctr-000", "Your transfer was successful.");
            }
        }

        public object EmergencyEligibility(string msisdn, string rechargeType) => WithSubscriber(msisdn, sub =>
        {
            var e = sub.Emergency;
            if (e == null || (e.Airtime.Count + e.Data.Count + e.Product.Count) == 0)
            {
                return Fail("api-gete-014", "You are not eligible for Emergency Top Up at the moment.");
            }
            object List(List<EmergencyOffer> offers) => new { eligiblePurchase = offers.Select(o => new { amount = o.Amount, bundleSize = o.BundleSize, bundleName = o.BundleName, period = o.Period }).ToList() };
            return Ok(new { msisdn = sub.Msisdn, rechargeType, airtime = List(e.Airtime), data = List(e.Data), product = List(e.Product) }, "api-gete-000");
        });

        public object PurchaseAdvance(string msisdn, string indicator, string loanAmount, string nameOfPurchase) => WithSubscriber(msisdn, sub =>
        {
            var amount = (long)Math.Round(ParseAmount(loanAmount?.TrimStart('R', 'r')));
            // The app sends an airtime offer's amount, a data offer's bundleSize or a product offer's bundleName.
            var offer = indicator == "1" ? sub.Emergency?.Airtime.FirstOrDefault(o => ParseAmount(o.Amount) == amount)
                : indicator == "2" ? sub.Emergency?.Data.FirstOrDefault(o => o.BundleSize == nameOfPurchase)
                : indicator == "3" ? sub.Emergency?.Product.FirstOrDefault(o => o.BundleName == nameOfPurchase) : null;
            if (offer == null || amount <= 0)
            {
                return Fail("api-gete-014", "You are not eligible for Emergency Top Up at the moment.");
            }
            // The app tells the user each emergency top up costs a R1 service fee.
            var loan = new Loan { Id = "LN-" + NewId().Substring(0, 6), NameOfPurchase = nameOfPurchase, Amount = amount, Fee = 1, Date = DateTimeOffset.Now };
            sub.Loans.Add(loan);
            if (indicator == "1")
            {
                Credit(sub, amount);
            }
            if (offer.Gives != null)
            {
                AddResource(sub, offer.Gives, offer.Gives.Remaining);
            }
            sub.History.Add($"advance {indicator} {nameOfPurchase} R{amount}");
            return Ok(null, "api-paa-000", $"Your Emergency Top Up of R{amount} ({nameOfPurchase}) was successful.");
        });

        public object AdvanceHistory(string msisdn, string startDate, string endDate) => WithSubscriber(msisdn, sub =>
        {
            var from = DateTime.TryParse(startDate, Inv, DateTimeStyles.None, out var s) ? s : DateTime.MinValue;
            var to = DateTime.TryParse(endDate, Inv, DateTimeStyles.None, out var e) ? e.AddDays(1) : DateTime.MaxValue;
            var loans = sub.Loans.Where(l => l.Date.DateTime >= from && l.Date.DateTime < to).ToList();
            var outstanding = loans.Sum(l => l.Amount + l.Fee - l.Paid);
            // The history screen shows resultMessage above the loans.
            return Reply(0, "api-gaah-000", outstanding > 0 ? $"You owe R{outstanding} on Emergency Top Up." : "You have no outstanding Emergency Top Up.", new
            {
                VoiceBalance = loans.Where(l => l.NameOfPurchase == "Voice").Sum(l => l.Amount + l.Fee - l.Paid),
                OutstandingAmount = outstanding,
                Loans = loans.Select(l => new
                {
                    loanTransactionID = l.Id, initialLoanAmount = l.Amount, loanTransactionDate = l.Date, loanHandlingFee = l.Fee,
                    repaymentAmount = l.Amount, totalRepaymentAmount = l.Amount + l.Fee, paidAmount = l.Paid, remainingAmount = l.Amount + l.Fee - l.Paid,
                    LoanStatus = l.Amount + l.Fee > l.Paid ? 1 : 2, accountId = sub.Msisdn, nameOfPurchase = l.NameOfPurchase, displayName = l.NameOfPurchase,
                }).ToList(),
            });
        });

        // ---- eportal and iam: support cases, orders, assigned products, password

        public object CustomerCases(string serviceNumber) => WithSubscriber(serviceNumber, sub =>
            Ok(new
            {
                cases = sub.Cases.Select(c => new
                {
                    caseReference = c.Reference, caseTitle = c.Title, commentInfo = c.Description, status = c.Status, statusDescription = c.Status, caseFriendlyStatus = c.Status,
                    customerReportedDate = c.Reported.ToString("s", Inv), closeCases = c.Status == "Resolved", logNotes = new string[0], severity = 3,
                }).ToList(),
                actionItems = sub.Cases.Count(c => c.Status != "Resolved"),
                totalNumberOfRecords = sub.Cases.Count.ToString(Inv),
            }, "api-gccd-000"));

        /// <summary>Orders of the customer with this ID number; without one, of this session's SIM.</summary>
        public object CustomerOrders(string idNumber, string msisdn) =>
            WithSubscriber(string.IsNullOrEmpty(idNumber) ? msisdn : Subscribers.FirstOrDefault(s => s.IdNumber == idNumber)?.Msisdn, sub =>
                Ok(new
                {
                    orderDetails = sub.Orders.Select(o => new
                    {
                        orderNumber = o.Number, orderStatus = o.Status, orderDate = o.Date.ToString("s", Inv), offerName = o.OfferName, translatedOfferName = o.OfferName,
                        serviceID = sub.Msisdn, friendlyOrderStatus = o.Status, friendlyOrderMessage = o.Status + ": " + o.OfferName,
                    }).ToList(),
                }, "api-gco-000"));

        public object AssignedProducts(string msisdn) => WithSubscriber(msisdn, sub =>
            Ok(sub.Products.Select(p => new { assignedProductId = p.Id, customerName = sub.Name, name = p.Name, productType = p.ProductType, productStatus = p.Status, serviceId = p.ServiceId }).ToList(), "api-gcap-000"));

        public object ChangePassword(string msisdn, string password, string newPassword, string newPassword2) => WithSubscriber(msisdn, sub =>
        {
            if (password != sub.Password)
            {
                return Fail("api-cp-002", "The current password you entered is incorrect.");
            }
            if (string.IsNullOrEmpty(newPassword) || newPassword != newPassword2)
            {
                return Fail("api-cp-003", "The new passwords do not match.");
            }
            sub.Password = newPassword;
            return Ok(null, "api-cp-000", "Your password has been changed.");
        });

        // ---- Workflow OTP services (Mo'Nice and emergency top-up); (HTTP status, JSON body)

        public (int Status, object Body) Deals(string msisdn)
        {
            lock (_gate)
            {
                var sub = Find(msisdn);
                if (sub == null)
                {
                    return (404, new { message = "Unknown subscriber " + msisdn });
                }
                var sessionId = NewId();
                _dealSessions[sessionId] = sub.Msisdn;
                return (200, new
                {
                    TelbeMex = new
                    {
                        sessionid = sessionId, msisdn = sub.Msisdn, uid = "UID" + sub.Msisdn, response_msg = sub.Deals.Count > 0 ? "Success" : "No offers available",
                        ProductList = sub.Deals.GroupBy(d => d.Group).Select(g => new { ProductGroup = g.Key, Products = g.Select(d => new { Key = d.Key, Productt = d.Product }).ToList() }).ToList(),
                    },
                });
            }
        }

        public (int Status, object Body) ProvisionDeal(string sessionId, string key)
        {
            lock (_gate)
            {
                var sub = sessionId != null && _dealSessions.TryGetValue(sessionId, out var msisdn) ? Find(msisdn) : null;
                var deal = sub?.Deals.FirstOrDefault(d => d.Key == key);
                if (deal == null)
                {
                    return (400, new { message = "Unknown session or deal" });
                }
                NewPending("monice", sessionId, sub.Msisdn, 4, () =>
                {
                    if (!Debit(sub, deal.Price))
                    {
                        return "Please Recharge";
                    }
                    if (deal.Gives != null)
                    {
                        AddResource(sub, deal.Gives, deal.Gives.Remaining);
                    }
                    sub.History.Add($"monice {deal.Key} R{Money(deal.Price)}");
                    return null;
                });
                return (200, new { sessionId, key, success = true });
            }
        }

        public (int Status, object Body) ConfirmDeal(string sessionId, string otp)
        {
            lock (_gate)
            {
                var pending = _pending.LastOrDefault(p => p.Kind == "monice" && p.SessionId == sessionId);
                if (pending == null || pending.Otp != otp)
                {
                    return (200, new { sessionId, success = false });
                }
                _pending.Remove(pending);
                var error = pending.Apply();
                // Not enough airtime: a non-2xx answer, which the app shows as "Please Recharge".
                return error != null ? (402, new { sessionId, success = false, message = error }) : (200, new { sessionId, success = true });
            }
        }

        public (int Status, object Body) InitiateEmergencyOtp(string cellNo, string referenceThree, string referenceFour)
        {
            lock (_gate)
            {
                var sub = Find(cellNo);
                if (sub == null || sub.Emergency == null)
                {
                    return (400, new { message = "Not eligible" });
                }
                var pending = NewPending("emergency", NewId(), sub.Msisdn, 4, () => null);
                pending.References = new[] { referenceThree, referenceFour };
                return (200, new { sessionId = pending.SessionId });
            }
        }

        public (int Status, object Body) ValidateEmergencyOtp(string sessionId, string otp)
        {
            lock (_gate)
            {
                var pending = _pending.LastOrDefault(p => p.Kind == "emergency" && p.SessionId == sessionId);
                if (pending == null || pending.Otp != otp)
                {
                    return (200, new { success = false, referenceThree = (string)null, referenceFour = (string)null });
                }
                _pending.Remove(pending);
                return (200, new { success = true, referenceThree = pending.References[0], referenceFour = pending.References[1] });
            }
        }

        // ---- Place search and card payment pages

        public object SearchPlaces(string input)
        {
            var found = FindPlaces(input);
            // Each prediction carries only description and place_id, and status is only OK or
            // ZERO_RESULTS in this stub, whereas Google's autocomplete predictions also carry
            // fields such as terms, types and structured_formatting.
            return new { predictions = found.Select(p => new { description = p.Description, place_id = p.PlaceId }).ToList(), status = found.Count > 0 ? "OK" : "ZERO_RESULTS" };
        }

        public object Geocode(string address)
        {
            var found = FindPlaces(address);
            return new
            {
                results = found.Select(p => new { formatted_address = p.Description, place_id = p.PlaceId, geometry = new { location = new { lat = p.Lat, lng = p.Lng } } }).ToList(),
                status = found.Count > 0 ? "OK" : "ZERO_RESULTS",
            };
        }

        /// <summary>The places whose description holds every word of the text.</summary>
        private List<Place> FindPlaces(string text)
        {
            var words = (text ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            // A place matches when every word of the text appears in its description, ignoring
            // case, and the matches keep the file's order with no ranking, unlike Google's
            // services, which rank their results.
            return words.Length == 0 ? new List<Place>() : Places.Where(p => words.All(w => p.Description.Contains(w, StringComparison.OrdinalIgnoreCase))).ToList();
        }

        public string PaymentPage(string title, string msisdn, string reference)
        {
            var state = IsPaid(msisdn, reference) ? "paid" : "unpaid";
            var text = System.Net.WebUtility.HtmlEncode($"{title} for {msisdn}, {reference}: {state}");
            return $"<!DOCTYPE html><html><head><title>Card payment</title></head><body><h1>Card payment</h1><p id=\"status\">{text}</p></body></html>";
        }

        // ---- helpers

        private object WithSubscriber(string msisdn, Func<Subscriber, object> action, object failPayload = null)
        {
            lock (_gate)
            {
                var sub = Find(msisdn);
                return sub == null ? Fail("api-sub-001", $"We could not find the number {msisdn}.", failPayload) : action(sub);
            }
        }

        private object WithPair(string donor, string recipient, Func<Subscriber, Subscriber, object> action)
        {
            lock (_gate)
            {
                var from = Find(donor);
                var to = Find(recipient);
                if (from == null || to == null || from == to)
                {
                    return Fail("api-sub-002", $"A transfer from {donor} to {recipient} is not possible.");
                }
                return action(from, to);
            }
        }

        private Pending NewPending(string kind, string sessionId, string msisdn, int digits, Func<string> apply)
        {
            var otp = RandomNumberGenerator.GetInt32(0, (int)Math.Pow(10, digits)).ToString("D" + digits, Inv);
            var pending = new Pending { Kind = kind, SessionId = sessionId, Msisdn = msisdn, Otp = otp, Apply = apply };
            _pending.Add(pending);
            Console.WriteLine($"[MadServer] OTP {otp} for {kind} of {msisdn}" + (sessionId != null ? $" (session {sessionId})" : ""));
            return pending;
        }

        private static bool Debit(Subscriber sub, double amount)
        {
            if (sub.Balances.Sum(b => b.Amount) + 0.0001 < amount)
            {
                return false;
            }
            foreach (var balance in sub.Balances)
            {
                var take = Math.Min(balance.Amount, amount);
                balance.Amount = Math.Round(balance.Amount - take, 2);
                amount -= take;
            }
            return true;
        }

        private static void Credit(Subscriber sub, double amount)
        {
            if (sub.Balances.Count == 0)
            {
                sub.Balances.Add(new AirtimeBalance { AccountType = "Main", Description = "Airtime left" });
            }
            sub.Balances[0].Amount = Math.Round(sub.Balances[0].Amount + amount, 2);
        }

        private static void AddResource(Subscriber sub, FreeResource like, double amount)
        {
            var target = sub.Resources.FirstOrDefault(r => r.Service == like.Service && r.Type == like.Type);
            if (target == null)
            {
                var now = DateTime.Now;
                target = new FreeResource
                {
                    Service = like.Service, Type = like.Type, TypeName = like.TypeName, Measure = like.Measure,
                    StartBillCycle = now.ToString("ddd MMM dd yyyy HH:mm:ss", Inv) + " GMT+0200", EndBillCycle = now.AddDays(30).ToString("ddd MMM dd yyyy HH:mm:ss", Inv) + " GMT+0200",
                };
                sub.Resources.Add(target);
            }
            target.Remaining += amount;
        }

        private static double ParseAmount(string text)
        {
            text = text?.Trim().Replace(',', '.');
            return double.TryParse(text, NumberStyles.Float, Inv, out var value) ? value : 0;
        }

        private static string Normalise(string msisdn)
        {
            var digits = new string((msisdn ?? "").Where(char.IsDigit).ToArray());
            return digits.Length == 11 && digits.StartsWith("27") ? "0" + digits.Substring(2) : digits;
        }

        private static string Friendly(Subscriber sub) => sub.SecurityLevel == "1" ? "Protected" : "Unprotected";
        private static string RoamingText(string option) => option == "Full_roaming" ? "Full roaming " : option == "SMS_only" ? "SMS only" : "No roaming";
        private static string Money(double value) => value.ToString("0.00", Inv);
        private static string Num(double value) => value.ToString("0.##", Inv);
        private static string NewId() => Guid.NewGuid().ToString("N");

        internal static object Reply(int code, string messageCode, string message, object payload = null, string friendly = null) =>
            new { resultCode = code, resultMessageCode = messageCode, resultMessage = message, friendlyCustomerMessage = friendly ?? message, payload };

        private static object Ok(object payload, string messageCode, string friendly = null) => Reply(0, messageCode, "Success", payload, friendly ?? "Success");
        private static object Fail(string messageCode, string friendly, object payload = null) => Reply(FailCode, messageCode, friendly, payload);

        private sealed class Pending
        {
            public string Kind;
            public string SessionId;
            public string Msisdn;
            public string Otp;
            public string[] References;
            public Func<string> Apply;
        }
    }

    public sealed class StateFile
    {
        public List<Subscriber> Subscribers { get; set; }
        public List<Voucher> Vouchers { get; set; }
        public List<BundleCategory> Catalog { get; set; }
        public List<Place> Places { get; set; }
    }

    public sealed class Subscriber
    {
        public string Msisdn { get; set; }
        public string Name { get; set; }
        public string ProductName { get; set; }
        public string SecurityLevel { get; set; }
        /// <summary>None, SMS_only or Full_roaming.</summary>
        public string Roaming { get; set; }
        public bool RoamingEligible { get; set; } = true;
        public List<AirtimeBalance> Balances { get; set; } = new List<AirtimeBalance>();
        public List<FreeResource> Resources { get; set; } = new List<FreeResource>();
        /// <summary>Names of the catalog categories this subscriber may buy.</summary>
        public List<string> Eligible { get; set; } = new List<string>();
        public List<Deal> Deals { get; set; } = new List<Deal>();
        public EmergencyOffers Emergency { get; set; }
        public List<Loan> Loans { get; set; } = new List<Loan>();
        public string IdNumber { get; set; }
        public string Password { get; set; }
        public List<SupportCase> Cases { get; set; } = new List<SupportCase>();
        public List<Order> Orders { get; set; } = new List<Order>();
        public List<AssignedProduct> Products { get; set; } = new List<AssignedProduct>();
        /// <summary>What requests did to this subscriber (bundles, vouchers, transfers, deals, advances).</summary>
        public List<string> History { get; set; } = new List<string>();
    }

    public sealed class AirtimeBalance
    {
        public string AccountType { get; set; }
        public string Description { get; set; }
        public double Amount { get; set; }
        public DateTime? Expiry { get; set; }
    }

    public sealed class FreeResource
    {
        public string Service { get; set; }
        public string Type { get; set; }
        public string TypeName { get; set; }
        public string Measure { get; set; }
        public double Remaining { get; set; }
        public double Used { get; set; }
        public string StartBillCycle { get; set; }
        public string EndBillCycle { get; set; }
    }

    public sealed class BundleCategory
    {
        public string Name { get; set; }
        public List<BundleTypeNode> Types { get; set; }
    }

    public sealed class BundleTypeNode
    {
        public string Name { get; set; }
        public List<Bundle> Bundles { get; set; }
    }

    public sealed class Bundle
    {
        public string ProductName { get; set; }
        public string HuaweiRef { get; set; }
        public double Price { get; set; }
        /// <summary>The free resource the bundle adds (its Remaining is the amount).</summary>
        public FreeResource Gives { get; set; }
    }

    public sealed class Deal
    {
        public string Group { get; set; }
        public string Key { get; set; }
        public string Product { get; set; }
        public double Price { get; set; }
        /// <summary>The free resource the deal adds (its Remaining is the amount).</summary>
        public FreeResource Gives { get; set; }
    }

    public sealed class EmergencyOffers
    {
        public List<EmergencyOffer> Airtime { get; set; } = new List<EmergencyOffer>();
        public List<EmergencyOffer> Data { get; set; } = new List<EmergencyOffer>();
        public List<EmergencyOffer> Product { get; set; } = new List<EmergencyOffer>();
    }

    public sealed class EmergencyOffer
    {
        public string Amount { get; set; }
        public string BundleSize { get; set; }
        public string BundleName { get; set; }
        public string Period { get; set; }
        /// <summary>The free resource a data or product advance adds (its Remaining is the amount).</summary>
        public FreeResource Gives { get; set; }
    }

    public sealed class Loan
    {
        public string Id { get; set; }
        public string NameOfPurchase { get; set; }
        public long Amount { get; set; }
        public long Fee { get; set; }
        public long Paid { get; set; }
        public DateTimeOffset Date { get; set; }
    }

    public sealed class SupportCase
    {
        public string Reference { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>Open, In Progress or Resolved.</summary>
        public string Status { get; set; }
        public DateTime Reported { get; set; }
    }

    public sealed class Order
    {
        public string Number { get; set; }
        public string OfferName { get; set; }
        public string Status { get; set; }
        public DateTime Date { get; set; }
    }

    public sealed class AssignedProduct
    {
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>Mobile, or a home product such as Fibre.</summary>
        public string ProductType { get; set; }
        public string Status { get; set; }
        public string ServiceId { get; set; }
    }

    public sealed class Voucher
    {
        public string Number { get; set; }
        public double Value { get; set; }
        public bool Used { get; set; }
    }

    public sealed class Place
    {
        public string Description { get; set; }
        public string PlaceId { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }
    }
}
