// Stand-in for the national animal tracing SOAP 1.2 service that VALMELIN.AnimalTracing's AnimalTracing calls: one POST
// per operation, named by the request element in the body (the SOAP action ends in the same name);
// the answers carry the element names, namespaces and member order that the client's data contracts
// read. Errors come back as the ProcessingResult the client checks (code 1 is success).
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Servers;

/// <summary>
/// Each POST runs one operation under a lock on the store. An unknown operation, or a body with no
/// element, gets a SOAP 1.2 Fault with status 500. Every other outcome, failures included, is a 200
/// answer whose Result carries the code.
/// </summary>
public static class AnimalTracingSoap
{
    static readonly XNamespace S = "http://www.w3.org/2003/05/soap-envelope", Wsa = "http://www.w3.org/2005/08/addressing",
        At = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", En = "http://www.taldara.ch/enumerations",
        Xsi = "http://www.w3.org/2001/XMLSchema-instance";
    const string PortType = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1/AnimalTracingPortType/";

    // Notification types of the register (Geburt, Zugang, Abgang, Verendung, Missbildung, Hofschlachtung, Totgeburt).
    const int Birth = 1, Arrival = 2, Leaving = 3, Deceased = 5, Deformation = 7, YardSlaughter = 13, DeathBirth = 15;

    /// <summary>
    /// Carries the ProcessingResult code. FailedAnswer turns it into a whole answer, and batch
    /// operations catch it per item.
    /// </summary>
    class Fail(int code, string text) : Exception(text) { public int Code { get; } = code; }

    public static void Map(WebApplication app, Store store, Users users)
    {
        app.MapPost("/Livestock/AnimalTracing/{version}", async ctx =>
        {
            // Authentication comes before the body is read, so a rejected caller never reaches the
            // store.
            var user = users.Authenticate(ctx.Request.Headers.Authorization.ToString());
            if (user == null)
            {
                ctx.Response.StatusCode = 401;
                ctx.Response.Headers.WWWAuthenticate = "Basic realm=\"AnimalTracing\"";
                return;
            }
            // Read as UTF-8 text: the client writes Message.ToString(), whose declaration says utf-16.
            var envelope = XDocument.Parse(await new StreamReader(ctx.Request.Body, Encoding.UTF8).ReadToEndAsync(ctx.RequestAborted));
            // Only the local name of the first Body child picks the operation. Its namespace is
            // not checked.
            var request = envelope.Root.Element(S + "Body")?.Elements().FirstOrDefault();
            XElement answer;
            // Handlers read and change shared lists and NextId. Taking one request at a time keeps
            // each check-then-write step whole and the ids unique. Only Fail becomes a result; any
            // other exception, such as int.Parse failing inside Int, leaves the handler.
            lock (store)
            {
                try { answer = request == null ? null : Answer(request.Name.LocalName, request, store, user); }
                catch (Fail f) { answer = FailedAnswer(request.Name.LocalName, f); }
            }
            if (answer == null)
            {
                await Write(ctx, 500, "Fault", new XElement(S + "Fault",
                    new XElement(S + "Code", new XElement(S + "Value", "s:Sender")),
                    new XElement(S + "Reason", new XElement(S + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), $"Unknown operation {request?.Name.LocalName}"))));
                return;
            }
            // The Action header becomes PortType + op + "Response".
            await Write(ctx, 200, request.Name.LocalName + "Response", answer);
        });
    }

    static async Task Write(HttpContext ctx, int status, string action, XElement body)
    {
        // The prefix i is declared here because every nil field that F writes carries an xsi
        // attribute.
        var doc = new XElement(S + "Envelope", new XAttribute(XNamespace.Xmlns + "s", S), new XAttribute(XNamespace.Xmlns + "a", Wsa),
            new XAttribute(XNamespace.Xmlns + "i", Xsi),
            new XElement(S + "Header", new XElement(Wsa + "Action", PortType + action)),
            new XElement(S + "Body", body));
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = "application/soap+xml; charset=utf-8";
        await ctx.Response.WriteAsync(doc.ToString(SaveOptions.DisableFormatting), Encoding.UTF8);
    }

    // ---- the operations -------------------------------------------------------------------------

    static XElement Answer(string op, XElement rq, Store store, User user)
    {
        switch (op)
        {
            case "GetWorkingFocusList":
                // Every entry is given the genus Cattle, and MandateGiver is always nil.
                return Response(op, Ok(), El("GetWorkingFocusListResults", user.WorkingFocuses(store).Select(w => El("GetWorkingFocusListData",
                    F("WorkingFocusType", (int)w["type"]), F("WorkingFocusDescription", (string)w["description"]), F("ValmelinNumber", (int?)w["holding"]),
                    F("MandateGiver", null), new XElement(At + "Genus", new XElement(En + "EnumValue", "Cattle"), new XElement(En + "RequestedTranslation", "Rindvieh")))).ToArray()));

            case "GetAnimalHusbandryAddress":
            {
                var h = HoldingOf(store, Int(rq, "p_VALMELINNumber"));
                return Response(op, Ok(), El("PostData", F("VALMELINNumber", h.Number.ToString()), F("Name", h.Name), F("Street", h.Street), F("PostCode", h.PostCode), F("City", h.City)),
                    F("IsActive", true), F("MunicipalityName", h.Municipality), F("CantonShortname", h.Canton), F("CoordinateX", 0), F("CoordinateY", 0), F("Altitude", 0),
                    F("CantonAnimalHusbandryKey", h.Number.ToString()), F("CantonPersonKey", null), F("BurNumber", null), F("AnimalHusbandryType", h.Type),
                    F("MunicipalityNumber", h.MunicipalityNumber), F("TypeOfUse", 1));
            }

            case "GetAnimalHusbandryMemberships":
                return Response(op, Ok(), El("Memberships", HoldingOf(store, Int(rq, "p_VALMELINNumber")).Memberships
                    .Select(m => El("HusbandryMembership", F("ID_PRG", (int)m["ID_PRG"]), F("Role", (string)m["Role"]))).ToArray()));

            case "GetRegisteredGenera":
                return Response(op, Ok(), El("Genera", HoldingOf(store, Int(rq, "p_VALMELINNumber")).Genera.Select(g => F("IntItem", g)).ToArray()));

            case "GetCodes":
            {
                var type = Str(rq, "p_Type") ?? throw Missing("p_Type");
                if (!store.Codes.TryGetValue(type, out var codes)) throw new Fail(15, $"Unknown code type {type}");
                return Response(op, Ok(), El("Codes", codes.Select(c => El("CodeItem", F("Key", (int)c["key"]), F("Text_de", (string)c["de"]), F("Text_fr", (string)c["fr"]), F("Text_it", (string)c["it"]))).ToArray()));
            }

            case "GetCattleLivestockV2":
            {
                var holding = HoldingOf(store, Int(rq, "p_VALMELINNumber")).Number;
                // If either date is missing it defaults to today, so a request without dates lists
                // the animals on the holding today.
                DateTime from = Date(rq, "p_SearchDateFrom") ?? DateTime.Today, to = Date(rq, "p_SearchDateTo") ?? DateTime.Today;
                return Response(op, Ok(), F("VALMELINNumber", holding), El("Resultdetails", store.Animals.Where(a => a.IsOn(holding, from, to)).Select(a =>
                {
                    // An animal can stay on the same holding more than once. The last of those
                    // stays gives the arrival and leaving dates.
                    var stay = a.Stays.Last(s => s.Holding == holding);
                    return El("CattleLivestockDataItem", F("EarTagNumber", a.EarTagNumber), F("Name", a.Name), F("Gender", a.Gender), F("BirthDate", a.BirthDate),
                        F("Race", a.Race), F("RaceColor", a.RaceColor), F("ArrivalDate", stay.Arrival), F("LeavingDate", stay.Leaving), F("PendulumHusbandry", null),
                        F("BvdState", a.BvdState), F("BtState", a.BtState), F("CattleTypeOfUse", null), F("TypeOfUseDate", null), F("FirstCalvingDate", a.FirstCalving(store)),
                        F("CattleHistoryState", HistoryState(a)), F("LastCalvingDate", a.LastCalving(store)), F("BreedingStatus", null));
                }).ToArray()));
            }

            case "GetCattleEarTags":
            {
                var h = HoldingOf(store, Int(rq, "p_VALMELINNumber"));
                // Only the exact text "true" counts. With it, only unused delivered tags are
                // listed (state 1). Without it, tags of calves born here are added with state 2.
                var onStock = Str(rq, "p_OnStock") == "true";
                var tags = h.EarTags.Select(t => (tag: t, used: false))
                    .Concat(onStock ? [] : store.Animals.Where(a => a.Stays.FirstOrDefault()?.Holding == h.Number && a.Stays[0].ArrivalType == Birth).Select(a => (tag: a.EarTagNumber, used: true)));
                return Response(op, Ok(), El("CattleEarTags", tags.Select(t => El("CattleEarTagDataItem", F("EarTagNumber", t.tag), F("OrderDate", DateTime.Today.AddMonths(-1)), F("EarTagState", t.used ? 2 : 1))).ToArray()));
            }

            case "GetCattleDetailV3":
            {
                var a = AnimalOf(store, Str(rq, "p_EarTagNumber"));
                Animal mother = store.Find(a.Mother), father = store.Find(a.Father);
                // When the parents are unknown, the mother's race and colour become 0 but the
                // father's become nil.
                return Response(op, Ok(), El("CattleDetail", BirthData("BirthNotificationData", a), F("LongName", a.Name), F("RaceFather", father?.Race), F("RaceColorFather", father?.RaceColor),
                    F("NameFather", father?.Name), F("RaceMother", mother?.Race ?? 0), F("RaceColorMother", mother?.RaceColor ?? 0), F("NameMother", mother?.Name),
                    El("Deformations", a.Deformations.Select(d => F("IntItem", d)).ToArray()), F("DeathDate", a.DeathDate), F("BvdState", a.BvdState), F("BtState", a.BtState),
                    F("CattleTypeOfUse", null), F("TypeOfUseDate", null), F("FirstCalvingDate", a.FirstCalving(store)), F("CurrentHusbandry", a.CurrentHolding),
                    F("AllYearHusbandry", a.CurrentHolding), F("PendulumHusbandry", null), F("Beefiness", null), F("SlaughterCategory", null), F("FatTissue", null)));
            }

            case "GetCattleHistoryV3":
            {
                var a = AnimalOf(store, Str(rq, "p_EarTagNumber"));
                return Response(op, Ok(), F("EarTagNumber", a.EarTagNumber), F("CattleHistoryState", HistoryState(a)), El("CattleStays", a.Stays.Select(s =>
                {
                    var h = store.Holding(s.Holding);
                    return El("CattleStayDataItemV3", F("ArrivalDate", s.Arrival), F("ArrivalNotificationDate", s.ArrivalNotified), F("ArrivalNotificationType", s.ArrivalType),
                        F("CountryOrigin", "CH"), F("VALMELINNumberOrigin", s.Origin), F("VALMELINNumberStay", s.Holding), F("AnimalHusbandryName", h?.Name), F("Street", h?.Street),
                        F("ZipCode", int.TryParse(h?.PostCode, out var zip) ? zip : null), F("City", h?.City), F("LeavingDate", s.Leaving), F("LeavingNotificationDate", s.LeavingNotified),
                        F("LeavingNotificationType", s.LeavingType), F("CattleStayState", s.Leaving == null && s != a.Stays[^1] ? 4 : 1), F("Area", 1));
                }).ToArray()));
            }

            case "GetCattleStatusV2":
            {
                var a = AnimalOf(store, Str(rq, "p_EarTagNumber"));
                // Midnight of the birth day to the death date or today, truncated. A death ten and
                // a half days after birth gives 10.
                return Response(op, Ok(), El("CattleState", F("EarTagNumber", a.EarTagNumber), F("Name", a.Name), F("BvdState", a.BvdState), F("CattleHistoryState", HistoryState(a)),
                    F("CattleBirthDate", a.BirthDate), F("CattleAgeInDays", (int)((a.DeathDate ?? DateTime.Today) - a.BirthDate.Date).TotalDays)));
            }

            case "GetCattleOffsprings":
            {
                var mother = AnimalOf(store, Str(rq, "p_EarTagNumberMother"));
                return Response(op, Ok(), El("CattleOffsprings", store.Animals.Where(a => a.Mother == mother.EarTagNumber).Select(a => El("CattleOffspringDataItem",
                    F("EarTagNumber", a.EarTagNumber), F("BirthDate", a.BirthDate), F("Gender", a.Gender), F("Name", a.Name), F("Race", a.Race))).ToArray()));
            }

            case "GetCattlesPerLeavingDate":
            {
                // These element names have no p_ prefix, unlike the other Get operations.
                var holding = Int(rq, "VALMELINNumber") ?? throw Missing("VALMELINNumber");
                var date = Date(rq, "LeavingDate") ?? throw Missing("LeavingDate");
                // Only ordinary leavings (type Leaving) on that calendar day count. Deaths and
                // yard slaughters are left out.
                return Response(op, Ok(), El("ResultDetails", store.Animals.Where(a => a.Stays.Any(s => s.Holding == holding && s.Leaving?.Date == date.Date && s.LeavingType == Leaving))
                    .Select(a => El("CattlePerLeavingDateData", F("EarTagNumber", a.EarTagNumber), F("Name", a.Name))).ToArray()));
            }

            case "WriteCattleBirthNotification":
            {
                var holding = HoldingOf(store, Int(rq, "p_VALMELINNumber"));
                var data = rq.Element(At + "p_BirthData") ?? throw Missing("p_BirthData");
                var earTag = Str(data, "EarTagNumber") ?? throw Missing("EarTagNumber");
                var mother = MotherOf(store, data);
                // The duplicate check comes before Remove, so a tag already in use is not taken
                // out of the holding's stock.
                if (store.Find(earTag) != null) throw new Fail(19, $"Ear tag number {earTag} is already in use");
                // Removing the tag uses it up, so the same delivered tag cannot be used for a
                // second calf.
                if (!holding.EarTags.Remove(earTag)) throw new Fail(19, $"Ear tag number {earTag} was not delivered to holding {holding.Number}");
                var birth = Date(data, "BirthDate") ?? throw Missing("BirthDate");
                // The calf's first stay is its birth on this holding. That is what
                // GetCattleEarTags looks for to report the tag as used.
                var calf = new Animal
                {
                    EarTagNumber = earTag, Name = Str(data, "Name"), Gender = Int(data, "Gender") ?? throw Missing("Gender"), BirthDate = birth,
                    Race = Int(data, "Race") ?? 0, RaceColor = Int(data, "RaceColor") ?? 0, Mother = mother.EarTagNumber, Father = Str(data, "EarTagNumberFather"),
                    GeneticMother = Str(data, "EarTagNumberGeneticMother"), InseminationDate = Date(data, "InseminationDate"), BreedingOrganisation = Int(data, "BreedingOrganisation"),
                    BirthProcess = Int(data, "BirthProcess"), BirthWeight = Int(data, "BirthWeight"), IsMultipleBirth = Bool(data, "IsMultipleBirth"),
                    IsCastrated = Bool(data, "IsCastrated"), IsPassportDesired = Bool(data, "IsPassportDesired"),
                    Stays = [new Stay { Holding = holding.Number, Arrival = birth, ArrivalNotified = DateTime.Now, ArrivalType = Birth }]
                };
                store.Animals.Add(calf);
                return Response(op, NotificationResult(earTag, store.Notify(Birth, holding.Number, earTag, birth)));
            }

            case "WriteCattleDeathBirthNotification":
            {
                var holding = HoldingOf(store, Int(rq, "p_VALMELINNumber"));
                var data = rq.Element(At + "p_DeathBirthData") ?? throw Missing("p_DeathBirthData");
                var mother = MotherOf(store, data);
                var birth = Date(data, "BirthDate") ?? throw Missing("BirthDate");
                // A stillbirth creates no animal. The notification is filed under the mother's ear
                // tag.
                var id = store.Notify(DeathBirth, holding.Number, mother.EarTagNumber, birth);
                store.DeathBirths.Add(new DeathBirth { Id = id, Mother = mother.EarTagNumber, BirthDate = birth });
                // This result has no EarTagNumber, and NotificationID comes before Result.
                return Response(op, F("NotificationID", id), Ok());
            }

            case "WriteCattleDeceasedNotification": case "WriteCattleYardSlaughterNotification":
            {
                // Both operations wrap their fields in one element whose name ends in "Request". A
                // missing one is reported under the deceased name for both.
                var data = rq.Elements().FirstOrDefault(e => e.Name.LocalName.EndsWith("Request")) ?? throw Missing("p_CattleDeceasedRequest");
                var holding = HoldingOf(store, Int(data, "VALMELINNumber"));
                var a = AnimalOf(store, Str(data, "EarTagNumber"));
                var date = Date(data, "EventDate") ?? throw Missing("EventDate");
                OnHolding(a, holding.Number);
                var type = op == "WriteCattleDeceasedNotification" ? Deceased : YardSlaughter;
                a.DeathDate = date;
                store.Leave(a, date, type);
                return Response(op, NotificationResult(a.EarTagNumber, store.Notify(type, holding.Number, a.EarTagNumber, date)));
            }

            case "WriteCattleLeavingBatchNotification": case "WriteCattleArrivalBatchNotification":
            {
                var holding = HoldingOf(store, Int(rq, "p_VALMELINNumber"));
                var arrival = op == "WriteCattleArrivalBatchNotification";
                var items = (rq.Element(At + (arrival ? "p_ArrivalData" : "p_LeavingData")) ?? throw Missing(arrival ? "p_ArrivalData" : "p_LeavingData")).Elements().ToList();
                // An empty list fails the whole request. Past this point, failures are reported
                // per item.
                if (items.Count == 0) throw Missing("EarTagNumber");
                var results = items.Select(item =>
                {
                    var earTag = Str(item, "EarTagNumber");
                    try
                    {
                        var a = AnimalOf(store, earTag);
                        var date = Date(item, "EventDate") ?? throw Missing("EventDate");
                        if (arrival) Arrive(store, a, holding.Number, Int(item, "VALMELINNumberOrigin"), date);
                        else
                        {
                            OnHolding(a, holding.Number);
                            // Left with the ordinary Leaving type, so the animal shows up in
                            // GetCattlesPerLeavingDate.
                            store.Leave(a, date, Leaving);
                        }
                        return El("CattleNotificationResultItem", NotificationResult(a.EarTagNumber, store.Notify(arrival ? Arrival : Leaving, holding.Number, a.EarTagNumber, date)));
                    }
                    catch (Fail f) { return El("CattleNotificationResultItem", F("EarTagNumber", earTag), F("NotificationID", null), Result(f.Code, f.Message, 3)); }
                }).ToArray();
                return Response(op, BatchResult(results), El("Resultdetails", results));
            }

            case "WriteCattleDeformationNotification":
            {
                HoldingOf(store, Int(rq, "p_VALMELINNumber"));
                var a = AnimalOf(store, Str(rq, "p_EarTagNumber"));
                var type = Int(rq, "p_DeformationType") ?? throw Missing("p_DeformationType");
                if (a.Deformations.Contains(type)) throw new Fail(37, $"Deformation {type} already exists for {a.EarTagNumber}");
                a.Deformations.Add(type);
                // Filed under the current holding, or 0 if the animal has none, not under the
                // holding given in the request.
                return Response(op, NotificationResult(a.EarTagNumber, store.Notify(Deformation, a.CurrentHolding ?? 0, a.EarTagNumber, DateTime.Today)));
            }

            case "WriteCattleBreedingAttributesBatch":
            {
                var items = rq.Descendants(At + "CattleBreedingAttributes").SelectMany(e => e.Elements()).Select(item =>
                {
                    // The element name here is spelled EartagNumber, with a lower-case t.
                    var earTag = Str(item, "EartagNumber");
                    var a = store.Find(earTag);
                    // In these items Result comes before EarTagNumber.
                    if (a == null) return El("CattleAttributeItem", Result(19, $"Unknown ear tag number {earTag}", 3), F("EarTagNumber", earTag));
                    // BreedingOrganisation changes only when SetBreedingOrganisation is true. A
                    // missing value then sets it to null.
                    if (Bool(item, "SetBreedingOrganisation") == true) a.BreedingOrganisation = Int(item, "BreedingOrganisation");
                    return El("CattleAttributeItem", Ok(), F("EarTagNumber", a.EarTagNumber));
                }).ToArray();
                return Response(op, BatchResult(items), El("Resultdetails", items));
            }

            case "WriteNewEarTagOrder":
            {
                var h = HoldingOf(store, Int(rq, "p_VALMELINNumber"));
                int amount = Int(rq, "p_Amount") ?? 0, type = Int(rq, "p_EarTagType") ?? throw Missing("p_EarTagType");
                if (amount < 1) throw new Fail(8, "The amount must be at least 1");
                // Only the low eight digits of the id show. Example: n = 123456789 gives "CH
                // 120.2345.6789.9". Tag numbers share NextId with the order ids.
                var tags = Enumerable.Range(0, amount).Select(_ => store.NextId++).Select(n => $"CH 120.{n / 10000 % 10000:D4}.{n % 10000:D4}.{n % 10}").ToList();
                h.EarTags.AddRange(tags);
                // amount is at least 1, so tags[0] and tags[^1] exist.
                return Response(op, Ok(), EarTagOrder(store, h.Number, type, amount, tags[0], tags[^1]));
            }

            case "WriteReplacementEarTagOrder":
            {
                var h = HoldingOf(store, Int(rq, "p_VALMELINNumber"));
                var a = AnimalOf(store, Str(rq, "p_EarTagNumber"));
                OnHolding(a, h.Number);
                // One tag is ordered for each ear flagged true. Ordering neither fails as a
                // missing p_LeftEarTag.
                var amount = (Bool(rq, "p_LeftEarTag") == true ? 1 : 0) + (Bool(rq, "p_RightEarTag") == true ? 1 : 0);
                if (amount == 0) throw Missing("p_LeftEarTag");
                // Type 0, and the range runs from the animal's own tag to the same tag.
                return Response(op, Ok(), EarTagOrder(store, h.Number, 0, amount, a.EarTagNumber, a.EarTagNumber));
            }

            case "WriteNewLabelEartagOrderV2":
            {
                // V2 wraps its fields in one child element, which replaces rq for every read
                // below.
                rq = rq.Elements().FirstOrDefault() ?? throw Missing("WriteNewLabelEartagOrderRequestV2");
                var h = HoldingOf(store, Int(rq, "VALMELINNumber"));
                if ((Int(rq, "Amount") ?? 0) < 1) throw new Fail(8, "The amount must be at least 1");
                return Response(op, Ok(), F("OrderId", Order(store, h.Number, "LabelEartagOrder", rq)));
            }

            case "WritePigEntryMovement": case "WritePigEntryMovementV2":
            {
                // V2 uses the wrapped request and element names without the p_ prefix.
                if (op.EndsWith("V2")) rq = rq.Elements().FirstOrDefault() ?? throw Missing("Model");
                var h = HoldingOf(store, Int(rq, op.EndsWith("V2") ? "ReportingVALMELINNumber" : "p_ReportingValmelinNumber"));
                HoldingOf(store, Int(rq, op.EndsWith("V2") ? "SourceHusbandryVALMELINNumber" : "p_SourceHusbandryValmelinNumber"));
                if ((Int(rq, op.EndsWith("V2") ? "NumberOfAnimals" : "p_NumberOfAnimals") ?? 0) < 1) throw new Fail(8, "The number of animals must be at least 1");
                // Here the result element is named ProcessingResult and follows MovementId.
                return Response(op, F("MovementId", Order(store, h.Number, "PigEntryMovement", rq)), Ok("ProcessingResult"));
            }

            case "CheckCattlePotentialPregnancy":
            {
                var a = AnimalOf(store, Str(rq, "EartagNumber"));
                var date = Date(rq, "TransportDate") ?? DateTime.Today;
                // True for a female (Gender 1) at least 15 months old on the transport date whose
                // last calving was more than two months before it. A cow that never calved counts
                // as calved at DateTime.MinValue. A calving three months before transport gives
                // true.
                var pregnant = a.Gender == 1 && a.BirthDate.AddMonths(15) <= date && (a.LastCalving(store) ?? DateTime.MinValue) < date.AddMonths(-2);
                return Response(op, Ok(), F("EartagNumber", a.EarTagNumber), F("CattlePotentialPregnancyState", pregnant));
            }

            case "CreateCattlePaperAccompanyingDocument":
            {
                var h = HoldingOf(store, Int(rq, "ValmelinNumberOrigin"));
                var cattle = rq.Descendants().Where(e => e.Name.LocalName == "Identification").Select(e => AnimalOf(store, e.Value)).ToList();
                if (cattle.Count == 0) throw Missing("Cattle");
                // The document goes with animals that leave the holding: on it on the transport date, their leaving
                // may be notified before.
                var transport = Date(rq, "TransportDate") ?? DateTime.Today;
                // The first animal that is dead or absent fails the whole document. This check
                // runs before Order, so no order is recorded.
                cattle.ForEach(a => { if (a.DeathDate != null || !a.IsOn(h.Number, transport, transport)) throw new Fail(29, $"{a.EarTagNumber} is not on holding {h.Number}"); });
                var lines = new[] { $"Accompanying document of holding {h.Number} {h.Name}", $"Transport date {Date(rq, "TransportDate"):yyyy-MM-dd}",
                    $"Destination {Str(rq, "AnimalHusbandryName")} {Str(rq, "VALMELINNumber")}" }.Concat(cattle.Select(a => $"{a.EarTagNumber} {a.Name}"));
                // The order id fills the first four bytes of the Guid and the rest is zero, so id
                // 5 gives 00000005-0000-0000-0000-000000000000.
                return Response(op, Ok(), F("DocumentId", new Guid(Order(store, h.Number, "AccompanyingDocument", rq), 0, 0, new byte[8])), F("PdfDocumentData", Convert.ToBase64String(Pdf.Text(lines))));
            }
        }
        // A null result makes Map send a SOAP Fault.
        return null;
    }

    // ---- state rules ---------------------------------------------------------------------------

    static void Arrive(Store store, Animal a, int holding, int? origin, DateTime date)
    {
        if (a.DeathDate != null) throw new Fail(12, $"{a.EarTagNumber} is dead");
        // If origin is the current holding, that stay is closed first, on the arrival date. Any
        // other origin leaves the current stay open, which HistoryState then reports as 1.
        if (a.CurrentStay?.Holding == holding) throw new Fail(17, $"{a.EarTagNumber} is already on holding {holding}");
        if (origin != null && a.CurrentStay?.Holding == origin) store.Leave(a, date, Leaving);
        a.Stays.Add(new Stay { Holding = holding, Arrival = date, ArrivalNotified = DateTime.Now, ArrivalType = Arrival, Origin = origin ?? a.Stays.LastOrDefault()?.Holding });
    }

    static void OnHolding(Animal a, int holding)
    {
        if (a.DeathDate != null) throw new Fail(12, $"{a.EarTagNumber} is dead");
        // A dead animal fails with 12 before its holding is compared.
        if (a.CurrentHolding != holding) throw new Fail(29, $"{a.EarTagNumber} is not on holding {holding}");
    }

    // A stay left open before a later one is a missing leaving (AbgangFehlt): the history is faulty (1), else ok (3).
    static int HistoryState(Animal a) => a.Stays.Count == 0 ? 1 : a.Stays.Take(a.Stays.Count - 1).All(s => s.Leaving != null) ? 3 : 1;

    /// <summary>
    /// A null number fails with 25 and always names VALMELINNumber, whichever element was read. An
    /// unknown number fails with 5.
    /// </summary>
    static HoldingData HoldingOf(Store store, int? number) =>
        store.Holding(number ?? throw Missing("VALMELINNumber")) ?? throw new Fail(5, $"Unknown holding number {number}");

    static Animal AnimalOf(Store store, string earTag) =>
        store.Find(earTag ?? throw Missing("EarTagNumber")) ?? throw new Fail(19, $"Unknown ear tag number {earTag}");

    static Animal MotherOf(Store store, XElement data)
    {
        var mother = AnimalOf(store, Str(data, "EarTagNumberMother"));
        // Only Gender 1 may be a mother. Any other value fails with 40.
        return mother.Gender == 1 ? mother : throw new Fail(40, $"{mother.EarTagNumber} is not female");
    }

    /// <summary>
    /// Every order takes the next NextId. The request is stored as XML text.
    /// </summary>
    static int Order(Store store, int holding, string kind, XElement request)
    {
        var id = store.NextId++;
        store.Orders.Add(new System.Text.Json.Nodes.JsonObject { ["id"] = id, ["holding"] = holding, ["kind"] = kind, ["request"] = request.ToString() });
        return id;
    }

    /// <summary>
    /// NotificationID is the new order id. The stored request is an element holding just the range
    /// "from-to".
    /// </summary>
    static XElement EarTagOrder(Store store, int holding, int type, int amount, string from, string to) =>
        El("EarTagOrder", F("NotificationID", Order(store, holding, "EarTagOrder", new XElement("EarTagOrder", from, "-", to))), F("EarTagType", type), F("Amount", amount),
            F("IsExpress", false), F("OrderStatus", 1), F("OrderStatusDate", DateTime.Today), F("EarTagNumberFrom", from), F("EarTagNumberTo", to), F("Text1", null), F("Text2", null));

    // ---- XML in the client's shapes ----------------------------------------------------------

    static XElement Response(string op, params object[] resultMembers) => new(At + (op + "Response"), El(op + "Result", resultMembers));

    /// <summary>
    /// A failed answer must still carry every member of the success answer, in the same order, as
    /// nil or empty. Notification results end with Result; the others start with it.
    /// </summary>
    static XElement FailedAnswer(string op, Fail f) => op switch
    {
        "WriteCattleBirthNotification" or "WriteCattleDeceasedNotification" or "WriteCattleYardSlaughterNotification" or "WriteCattleDeformationNotification" =>
            Response(op, F("EarTagNumber", null), F("NotificationID", null), Result(f.Code, f.Message, 3)),
        "WriteCattleDeathBirthNotification" => Response(op, F("NotificationID", null), Result(f.Code, f.Message, 3)),
        "WritePigEntryMovement" or "WritePigEntryMovementV2" => Response(op, F("MovementId", null), Result(f.Code, f.Message, 3, "ProcessingResult")),
        // The members that the client's result type requires after Result, empty.
        _ => Response(op, new object[] { Result(f.Code, f.Message, 3) }.Concat(op switch
        {
            "WriteCattleLeavingBatchNotification" or "WriteCattleArrivalBatchNotification" or "WriteCattleBreedingAttributesBatch" => [El("Resultdetails")],
            "GetCattleDetailV3" => [F("CattleDetail", null)],
            "GetCattleStatusV2" => [F("CattleState", null)],
            "GetCattleHistoryV3" => [F("EarTagNumber", null), F("CattleHistoryState", 0), El("CattleStays")],
            "GetCattleLivestockV2" => [F("VALMELINNumber", 0), El("Resultdetails")],
            "GetCattleEarTags" => [El("CattleEarTags")],
            "GetCattleOffsprings" => [El("CattleOffsprings")],
            "GetCattlesPerLeavingDate" => [El("ResultDetails")],
            "GetAnimalHusbandryMemberships" => [El("Memberships")],
            "GetCodes" => [El("Codes")],
            "GetWorkingFocusList" => [El("GetWorkingFocusListResults")],
            "WriteNewEarTagOrder" or "WriteReplacementEarTagOrder" => [F("EarTagOrder", null)],
            "WriteNewLabelEartagOrderV2" => [F("OrderId", null)],
            "GetAnimalHusbandryAddress" => [F("PostData", null), F("IsActive", false), F("MunicipalityName", null), F("CantonShortname", null), F("CoordinateX", 0),
                F("CoordinateY", 0), F("Altitude", 0), F("CantonAnimalHusbandryKey", null), F("CantonPersonKey", null), F("BurNumber", null), F("AnimalHusbandryType", 0),
                F("MunicipalityNumber", 0), F("TypeOfUse", 0)],
            _ => Array.Empty<XElement>(),
        }).ToArray()),
    };

    static object[] NotificationResult(string earTag, int id) => [F("EarTagNumber", earTag), F("NotificationID", id), Ok()];

    /// <summary>
    /// All returns true for an empty list, so a breeding batch with no items reports OK.
    /// </summary>
    static XElement BatchResult(XElement[] items) =>
        items.All(i => i.Element(At + "Result")?.Element(At + "Code")?.Value == "1") ? Ok() : Result(18, "Error during batch processing", 3);

    static XElement Ok(string name = "Result") => Result(1, "OK", 1, name);

    static XElement Result(int code, string text, int status, string name = "Result") => El(name, F("Code", code), F("Description", text), F("Status", status));

    static XElement BirthData(string name, Animal a) => El(name, F("EarTagNumber", a.EarTagNumber), F("IsMultipleBirth", a.IsMultipleBirth), F("RaceColor", a.RaceColor),
        F("Gender", a.Gender), F("BirthDate", a.BirthDate), F("Race", a.Race), F("EarTagNumberFather", a.Father), F("EarTagNumberMother", a.Mother),
        F("BreedingOrganisation", a.BreedingOrganisation), F("Name", a.Name), F("BirthProcess", a.BirthProcess), F("IsCastrated", a.IsCastrated),
        F("InseminationDate", a.InseminationDate), F("EarTagNumberGeneticMother", a.GeneticMother), F("BirthWeight", a.BirthWeight), F("IsPassportDesired", a.IsPassportDesired));

    static XElement El(string name, params object[] members) => new(At + name, members);

    /// <summary>
    /// Dates are written to the second with no time zone, bools in lower case, and other values in
    /// the invariant culture.
    /// </summary>
    static XElement F(string name, object value) => value switch
    {
        null => new XElement(At + name, new XAttribute(Xsi + "nil", "true")),
        DateTime d => new XElement(At + name, d.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
        bool b => new XElement(At + name, b ? "true" : "false"),
        _ => new XElement(At + name, Convert.ToString(value, CultureInfo.InvariantCulture)),
    };

    static Fail Missing(string name) => new(25, $"Missing input parameter {name}");

    static string Str(XElement e, string name)
    {
        // A direct child wins over a deeper element. After that, any descendant with the name
        // matches, whatever its namespace or parent.
        var x = e.Elements().FirstOrDefault(d => d.Name.LocalName == name) ?? e.Descendants().FirstOrDefault(d => d.Name.LocalName == name);
        // nil or empty gives null. The Trim comes after the length check, so a value of only
        // spaces gives "" rather than null.
        return x == null || (string)x.Attribute(Xsi + "nil") == "true" || x.Value.Length == 0 ? null : x.Value.Trim();
    }

    /// <summary>
    /// A value that is not an integer makes int.Parse throw, which is not a Fail.
    /// </summary>
    static int? Int(XElement e, string name) => Str(e, name) is { } s ? int.Parse(s, CultureInfo.InvariantCulture) : null;
    static bool? Bool(XElement e, string name) => Str(e, name) is { } s ? XmlConvert.ToBoolean(s) : null;
    static DateTime? Date(XElement e, string name) => Str(e, name) is { } s ? XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Unspecified) : null;
}
