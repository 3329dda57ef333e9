// Stand-in for the IxnoVan REST web service that IxnoVan.Webservice.Application IxnoVanWS calls (paths and JSON names of IxnoVan.Webservice's
// requests and responses): the token for a signed-in user, the herd list, breeding and herd-book data,
// estrus events, inseminations, diagnoses and medications, catalogues and documents. Errors come back
// as a JSON body with "message", which the client turns into its exception.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Servers;

public static class IxnoVanRest
{
    static readonly JsonSerializerOptions AsNamed = new() { PropertyNamingPolicy = null };

    // Estrus data event kinds (event_type values) and breeding statuses of the action calendar.
    const int Estrus = 1, Insemination = 2, PregnancyControl = 3, DryOff = 4;
    static readonly string[] EventNames = ["", "Brunst", "Besamung", "Trächtigkeitskontrolle", "Trockenstellen"];
    const int NoStatus = 1, Cyclic = 2, Inseminated = 3, NotPregnant = 4, Pregnant = 5, DriedOff = 6;

    class Fail(int status, string message) : Exception(message) { public int Status { get; } = status; }

    public static void Map(WebApplication app, Store store, Users users)
    {
        app.MapPost("/token", async (HttpContext c) =>
        {
            var form = await c.Request.ReadFormAsync();
            // An app below the minimum version (setting MinAppVersion, none by default) is asked to update.
            if (Version.TryParse(app.Configuration["MinAppVersion"], out var minimum) && !(Version.TryParse(form["AppVersion"], out var version) && version >= minimum))
                return Results.Json(new { error = $"App version {form["AppVersion"]} is no longer supported: please update to {minimum} or later." }, statusCode: 412);
            var user = users.Authenticate("Bearer " + form["AccessToken"]);
            if (form["grant_type"] != "password" || user == null || string.IsNullOrEmpty(form["manufacturerKey"]))
                return Results.Json(new { error = "invalid_grant" }, statusCode: 401);
            int? holding = int.TryParse(form["ValmelinNumber"], out var h) ? h : null;
            if (holding != null && !user.WorkingFocuses(store).Any(w => (int?)w["holding"] == holding))
                return Results.Json(new { error = $"No right on holding {holding}" }, statusCode: 401);
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            return Results.Json(new JsonObject
            {
                ["access_token"] = Jwt.Create(new JsonObject { ["iss"] = "ixnovan", ["sub"] = user.LoginId, ["loginid"] = user.LoginId, ["valmelin"] = holding, ["iat"] = now, ["exp"] = now + 3600 }),
                ["token_type"] = "bearer", ["expires_in"] = 3600,
            });
        });

        // Every api call: the caller's holding comes from the path or else from the token.
        void Api(string method, string pattern, Func<HttpContext, Call, object> handler) =>
            app.MapMethods("/" + pattern, [method], async (HttpContext c) =>
            {
                var auth = c.Request.Headers.Authorization.ToString();
                var claims = auth.StartsWith("Bearer ") ? Jwt.Read(auth[7..]) : null;
                if (claims == null || users.Authenticate(auth) == null) return Results.Json(new { message = "Authorization has been denied for this request." }, statusCode: 401);
                var body = c.Request.ContentLength > 0 || c.Request.Headers.TransferEncoding.Count > 0 ? await JsonNode.ParseAsync(c.Request.Body) : null;
                lock (store)
                {
                    try
                    {
                        var result = handler(c, new Call(store, c, (int?)claims["valmelin"], body as JsonObject));
                        return result == null ? Results.Ok() : Results.Json(result, AsNamed);
                    }
                    catch (Fail f) { return Results.Json(new { message = f.Message }, statusCode: f.Status); }
                    catch (Exception e) when (e is FormatException or InvalidOperationException or NullReferenceException)
                    {
                        return Results.Json(new { message = "The request is invalid: " + e.Message }, statusCode: 400);
                    }
                }
            });

        // ---- herd and animal data ----
        Api("GET", "api/husbandries/{holding:int}/livestockV3", (c, x) =>
        {
            var holding = x.Holding(int.Parse((string)c.Request.RouteValues["holding"]));
            var date = DateTime.TryParse(c.Request.Query["searchDate"], CultureInfo.InvariantCulture, out var d) ? d : DateTime.Today;
            var cattle = store.Animals.Where(a => a.IsOn(holding, date, date)).Select(a => CattleRow(store, a, holding)).ToArray();
            var json = JsonSerializer.Serialize(cattle, AsNamed);
            return new { cow_array_md5 = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(json))), cattle_array = cattle };
        });
        Api("GET", "api/BreedingData/animal/{earTag}/detail", (c, x) =>
        {
            var a = x.Animal();
            Animal mother = store.Find(a.Mother), father = store.Find(a.Father);
            return new
            {
                TransponderCode = a.TransponderCode, BreedCode = Breed(a.Race), FlhbStateCode = (int?)null, BrandState = (string)null, EarTagNumberMother = a.Mother, EarTagNumberFather = a.Father,
                NameMother = mother?.Name, NameFather = father?.Name, BreedCodeMother = mother == null ? null : Breed(mother.Race), BreedCodeFather = father == null ? null : Breed(father.Race),
                BrandStateMother = (string)null, FlhbStateCodeFather = (int?)null,
            };
        });
        Api("GET", "api/BreedingData/animal/{earTag}/offsprings", (c, x) => store.Animals.Where(o => o.Mother == x.Animal().EarTagNumber).Select(o => new
        {
            calf_eartag_nr = o.EarTagNumber, calf_name = o.Name, calf_date_birth = Day(o.BirthDate), calf_breed_code = Breed(o.Race),
            calf_eartag_nr_father = o.Father, calf_name_father = store.Find(o.Father)?.Name,
        }).ToArray());
        Api("GET", "api/BreedingData/animal/{earTag}/performanceData", (c, x) =>
        {
            var a = x.Animal();
            return new { Document = Convert.ToBase64String(Pdf.Text(new[] { $"Performance data {a.EarTagNumber} {a.Name}", $"Born {a.BirthDate:yyyy-MM-dd}, breed {Breed(a.Race)}",
                $"Calvings {store.Animals.Count(o => o.Mother == a.EarTagNumber)}" }.Concat(a.Events.Select(e => $"{e["date"]} {e["kind"]}")))) };
        });
        Api("POST", "api/BreedingData/animal/{earTag}/transponder", (c, x) =>
        {
            x.Animal().TransponderCode = (int?)x.Body?["transponder_code"] ?? throw new Fail(400, "transponder_code is required");
            return null;
        });
        Api("DELETE", "api/BreedingData/animal/{earTag}/transponder", (c, x) => { x.Animal().TransponderCode = null; return null; });
        Api("POST", "api/BreedingData/animal/{earTag}/certificateMK", (c, x) =>
        {
            x.Animal();
            store.Orders.Add(new JsonObject { ["id"] = store.NextId++, ["kind"] = "CertificateMK", ["earTag"] = x.EarTag, ["request"] = x.Required().DeepClone() });
            return null;
        });
        Api("GET", "api/BreedingData/animal/{earTag}/MatingQuality", (c, x) =>
        {
            Animal cow = x.Animal(), bull = store.Find(c.Request.Query["eartagNumberBull"]) ?? throw new Fail(404, $"Unknown ear tag number {c.Request.Query["eartagNumberBull"]}");
            var inbreeding = Inbreeding(store, cow, bull);
            // The app shows both as the colour they name: green, orange (from 3.125 %) or red (from 6.25 %).
            return new { inbreedingDegreeCombined = inbreeding < 0.03125 ? "Green" : inbreeding < 0.0625 ? "Orange" : "Red", hereditaryDefectRisk = Ancestors(store, cow, 3).Concat(Ancestors(store, bull, 3)).Any(a => a.Deformations.Count > 0) ? "Red" : "Green" };
        });

        // ---- estrus data ----
        foreach (var (path, kind) in new[] { ("estrus", Estrus), ("insemination", Insemination), ("pregnancycontrol", PregnancyControl), ("dryoff", DryOff) })
            Api("POST", $"api/estrusdata/{{earTag}}/{path}", (c, x) =>
            {
                var a = x.Animal();
                var body = x.Required();
                x.Add(a, new JsonObject { ["kind"] = kind, ["date"] = Date(body["date_of_status_change"]).ToString("s"), ["estrus_category"] = (int?)body["observation_details_ctf"], ["pregnancy_state"] = (int?)body["pregnancy_state"] });
                return null;
            });
        Api("DELETE", "api/estrusdata/{id:long}", (c, x) =>
        {
            var id = long.Parse((string)c.Request.RouteValues["id"]);
            var owner = store.Animals.FirstOrDefault(a => a.Events.Any(e => (long)e["id"] == id)) ?? throw new Fail(404, $"Unknown event {id}");
            owner.Events.RemoveAll(e => (long)e["id"] == id);
            return null;
        });
        Api("GET", "api/estrusdata/{earTag}/estrushistory", (c, x) =>
        {
            var a = x.Animal();
            return new { aT_EARTAG_NR = a.EarTagNumber, aT_NAME = a.Name, aT_DATE_LAST_CALVING = a.LastCalving(store), aT_EVENT = History(store, a, false).Select(e => new
            {
                id = (long)e["id"], event_date = (string)e["date"], event_type = Item((int)e["kind"], EventNames[(int)e["kind"]]), estrus_category = Item((int?)e["estrus_category"] ?? 0),
                pregnancy_state = Item((int?)e["pregnancy_state"] ?? 0), days_to_previous_estrus = (int)e["days"], bull_name = (string)e["bull_name"],
            }).ToArray() };
        });
        Api("GET", "api/estrusdata/{earTag}/estrushistoryV2", (c, x) =>
        {
            var a = x.Animal();
            return new { EarTagNumber = a.EarTagNumber, AnimalName = a.Name, LastCalvingDate = a.LastCalving(store), Events = History(store, a, c.Request.Query["zoMember"] == "True").Select(e => new
            {
                id = (long)e["id"], bull_eartag_number = (string)e["bull_eartag_number"], inseminationInformation = e["zo"] != null ? "ZO" : "SCC", lact_nr = (int?)e["lact_nr"],
                insem_nr = (int?)e["insem_nr"], deviating_husbandry_valmelin = e["deviating_husbandry_valmelin"]?.ToString(), sexing = (string)e["sexing"], unobserved = (bool?)e["unobserved"],
                insemination_end_date = (string)e["insemination_end_date"], event_date = (string)e["date"], event_type = Item((int)e["kind"], EventNames[(int)e["kind"]]),
                estrus_category = Item((int?)e["estrus_category"] ?? 0), pregnancy_state = Item((int?)e["pregnancy_state"] ?? 0), days_to_previous_estrus = (int)e["days"], bull_name = (string)e["bull_name"],
            }).ToArray() };
        });
        Api("GET", "api/estrusdata/{earTag}/estruscalendar", (c, x) =>
        {
            var a = x.Animal();
            var m = MasterData(store);
            var (status, _, _) = Breeding(store, a);
            DateTime? Last(int kind) => a.Events.Where(e => Kind(e) == kind).Select(e => (DateTime?)Date(e["date"])).Max();
            DateTime? calving = a.LastCalving(store), estrus = Last(Estrus), insemination = Last(Insemination), control = Last(PregnancyControl), dry = Last(DryOff);
            DateTime V(DateTime? d) => d ?? DateTime.MinValue;
            DateTime? Plus(DateTime? d, string days) => d?.AddDays((int)m[days]);
            return new
            {
                aT_eartag_nr = a.EarTagNumber, aT_name = a.Name, aT_status_animal_ctf = status, aT_date_last_calving = V(calving), aT_date_next_heat = V(Plus(calving, "calv2estrus")),
                aT_date_minest_waitingtime = V(Plus(calving, "minwaittime")), aT_estrus_date = V(estrus), aT_first_insemination_date = V(insemination), aT_date_last_estrus = V(Plus(estrus, "estrus2estrus")),
                aT_date_next_est_ex = V(Plus(insemination, "insem2estcontrol")), aT_date_last_est_ex = V(control), aT_date_next_drainer = V(Plus(insemination, "insem2instakeoff")),
                aT_date_last_drainer = V(dry), aT_date_next_calving = V(Plus(insemination, "insem2estcalv")), aT_date_est_calving = V(Plus(insemination, "insem2estcalv")),
                aT_bull_name = (string)a.Events.Where(e => Kind(e) == Insemination).OrderBy(e => Date(e["date"])).LastOrDefault()?["bull_name"],
            };
        });
        Api("GET", "api/estrusdata/{holding:int}/masterdata", (c, x) => { x.Holding(int.Parse((string)c.Request.RouteValues["holding"])); return MasterData(store); });
        Api("PUT", "api/estrusdata/{holding:int}/masterdata", (c, x) =>
        {
            x.Holding(int.Parse((string)c.Request.RouteValues["holding"]));
            foreach (var (key, value) in x.Required().ToList()) if (MasterData(store).ContainsKey(key)) MasterData(store)[key] = value?.DeepClone();
            return null;
        });
        Api("GET", "api/estrusdata/{holding:int}/actioncalendarV2", (c, x) =>
        {
            var holding = x.Holding(int.Parse((string)c.Request.RouteValues["holding"]));
            var cows = store.Animals.Where(a => a.Gender == 1 && a.CurrentHolding == holding).Select(a => (a, b: Breeding(store, a))).ToList();
            return new
            {
                BreedingStatuses = cows.Select(t => new { EarTagNumber = t.a.EarTagNumber, BreedingStatus = t.b.status }).ToArray(),
                ActionCalendar = cows.Where(t => t.b.next > 0).Select((t, i) => new { Id = i + 1, EarTagNumber = t.a.EarTagNumber, AnimalName = t.a.Name, NextUpcomingEvent_ET = t.b.next, UpcomingEventDate = t.b.date }).ToArray(),
            };
        });
        Api("GET", "api/estrusdata/{holding:int}/herdfertility", (c, x) =>
        {
            var holding = x.Holding(int.Parse((string)c.Request.RouteValues["holding"]));
            // Share of inseminations that led to a pregnancy, by the insemination's day offset from today (the app
            // labels each point with today moved by it).
            var points = store.Animals.Where(a => a.CurrentHolding == holding).SelectMany(a => a.Events.Where(e => Kind(e) == Insemination).Select(e =>
            {
                var date = Date(e["date"]);
                var pregnant = a.Events.Any(p => Kind(p) == PregnancyControl && Date(p["date"]) > date && (int?)p["pregnancy_state"] == 2);
                return (day: (float)(date - DateTime.Today).TotalDays, hit: pregnant ? 1f : 0f);
            })).OrderBy(p => p.day).ToList();
            // One point a day offset, as the app lays its grid between distinct offsets.
            var cusum = points.Select(p => p.day).Distinct().Select(day => new { DayOffset = day, Value = points.Where(q => q.day <= day).Average(q => q.hit) }).ToArray();
            float mx = cusum.Length == 0 ? 0 : cusum.Average(p => p.DayOffset), my = cusum.Length == 0 ? 0 : cusum.Average(p => p.Value);
            var sxx = cusum.Sum(p => (p.DayOffset - mx) * (p.DayOffset - mx));
            var slope = sxx == 0 ? 0 : cusum.Sum(p => (p.DayOffset - mx) * (p.Value - my)) / sxx;
            return new { intercept = my - slope * mx, slope, cowFertilityAverageList = cusum };
        });
        Api("GET", "api/estrusdata/{earTag}/possiblefathersV2", (c, x) =>
        {
            var cow = x.Animal();
            var birth = Date(JsonValue.Create((string)c.Request.Query["birthDate"]));
            return new { bulls_array = cow.Events.Where(e => Kind(e) == Insemination && (string)e["bull_eartag_number"] != null
                    && Date(e["date"]) is var d && d >= birth.AddDays(-300) && d <= birth.AddDays(-260))
                .Select(e => new { bull_eartag_number = (string)e["bull_eartag_number"], bull_name = (string)e["bull_name"], bull_breed_code = Breed(store.Find((string)e["bull_eartag_number"])?.Race ?? 0), estimated_insemination_date = Date(e["date"]) }).ToArray() };
        });

        // ---- breeding data: inseminations and matings ----
        Api("GET", "api/BreedingData/animal/{earTag}/inseminations", (c, x) => x.Animal().Events.Where(e => Kind(e) == Insemination && e["zo"] != null).Select(e => new
        {
            insemination_id = (long)e["id"], lact_nr = (int)e["lact_nr"], insem_nr = (int)e["insem_nr"], event_date = Day(Date(e["date"])), unobserved = (bool?)e["unobserved"] ?? false,
            insemination_end_date = (string)e["insemination_end_date"], deviating_husbandry_valmelin = e["deviating_husbandry_valmelin"]?.ToString(), bull_name = (string)e["bull_name"],
            bull_eartag_number = (string)e["bull_eartag_number"], sexing = (string)e["sexing"],
        }).ToArray());
        Api("POST", "api/BreedingData/animal/{earTag}/insemination", (c, x) => { x.Add(x.Animal(), ZoInsemination(store, x.Animal(), x.Required())); return null; });
        Api("GET", "api/BreedingData/animal/insemination/{id:long}", (c, x) =>
        {
            var (a, e) = x.Event(Insemination);
            return new
            {
                insemination_id = (long)e["id"], insemination_start_date = Day(Date(e["date"])), creation_date = (string)e["creation_date"], cow_eartag_number = a.EarTagNumber,
                bull_eartag_number = (string)e["bull_eartag_number"], bull_seed_id = (int?)e["bull_seed_id"], bull_name = (string)e["bull_name"], insemination = (bool?)e["insemination"],
                unobserved = (bool?)e["unobserved"], insemination_end_date = (string)e["insemination_end_date"], sexing = (string)e["sexing"], sexing_method = (int?)e["sexing_method"],
                deviating_husbandry_valmelin = (int?)e["deviating_husbandry_valmelin"], deviating_husbandry_name = store.Holding((int?)e["deviating_husbandry_valmelin"] ?? 0)?.Name, lact_nr = (int?)e["lact_nr"],
            };
        });
        Api("PUT", "api/BreedingData/animal/insemination/{id:long}", (c, x) =>
        {
            var (a, e) = x.Event(Insemination);
            var updated = ZoInsemination(store, a, x.Required(), e);
            foreach (var (key, value) in updated.ToList()) e[key] = value?.DeepClone();
            return null;
        });
        Api("DELETE", "api/BreedingData/animal/insemination/{id:long}", (c, x) => { var (a, e) = x.Event(Insemination); a.Events.Remove(e); return null; });

        // ---- health: diagnoses, medications, treatments ----
        Api("GET", "api/BreedingData/animal/{earTag}/healthData", (c, x) =>
        {
            var a = x.Animal();
            return a.Events.Where(e => e["kind"]?.ToString() == "diagnosis").Select(d =>
            {
                var meds = Medications(a, (long)d["id"]).ToList();
                var milk = meds.Select(m => Date(m["medication_end_date"] ?? m["medication_start_date"] ?? d["date_of_diagnosis"]).AddDays((double?)m["medication_wmilk_days"] ?? 0)).DefaultIfEmpty().Max();
                var meat = meds.Select(m => Date(m["medication_end_date"] ?? m["medication_start_date"] ?? d["date_of_diagnosis"]).AddDays((double?)m["medication_wmeat_days"] ?? 0)).DefaultIfEmpty().Max();
                return new
                {
                    medications = meds.Select(m => (string)m["medication_medicinename"]).ToArray(), diagnosis_id = (long)d["id"], OrganSystemCode = (int?)d["organ_system_code"] ?? 0,
                    DateOfDiagnosis = (string)d["date_of_diagnosis"], RelevantMilkClearance = meds.Count == 0 ? null : Day(milk), RelevantMeatClearance = meds.Count == 0 ? null : Day(meat),
                    Antibiogram = (bool?)d["Antibiogram"] ?? false,
                };
            }).ToArray();
        });
        Api("POST", "api/BreedingData/animal/{earTag}/diagnosis", (c, x) =>
        {
            var body = x.Required();
            if (body["date_of_diagnosis"] == null) throw new Fail(400, "date_of_diagnosis is required");
            return new { diagnosis_id = x.Add(x.Animal(), WithKind(body, "diagnosis")) };
        });
        Api("GET", "api/BreedingData/animal/{earTag}/diagnosis/{id:long}", (c, x) => Strip(x.AnimalEvent("diagnosis").e));
        Api("PUT", "api/BreedingData/animal/{earTag}/diagnosis/{id:long}", (c, x) =>
        {
            var (_, e) = x.AnimalEvent("diagnosis");
            foreach (var (key, value) in x.Required().ToList()) e[key] = value?.DeepClone();
            return null;
        });
        Api("DELETE", "api/BreedingData/animal/{earTag}/diagnosis/{id:long}", (c, x) =>
        {
            var (a, e) = x.AnimalEvent("diagnosis");
            a.Events.RemoveAll(m => m == e || m["kind"]?.ToString() == "medication" && (long?)m["diagnosis_id"] == (long)e["id"]);
            return null;
        });
        Api("GET", "api/BreedingData/animal/{earTag}/medications/{id:long}", (c, x) =>
        {
            var (a, d) = x.AnimalEvent("diagnosis");
            return Medications(a, (long)d["id"]).Select(m => new
            {
                medStartDate = (string)m["medication_start_date"], medEndDate = (string)m["medication_end_date"], medDiagId = (long?)m["diagnosis_id"], medId = (long?)m["id"],
                medDose = (string)m["medication_doseunit"], medAmount = (double?)m["medication_quantity"] ?? 0, medEPC = (string)m["medicine_code"], medInterval = (int?)m["medication_from_h"] ?? 0,
                medTreatQty = (int?)m["medication_quantity_qty"] ?? 0, medName = (string)m["medication_medicinename"], medWMilch = (double?)m["medication_wmilk_days"] ?? 0,
                medWFleisch = (double?)m["medication_wmeat_days"] ?? 0, medWOrgane = (double?)m["medication_worganic_days"] ?? 0, medWInjektionspunkt = (double?)m["medication_winjection_days"] ?? 0,
                medWDoppelt = (bool?)m["medication_double_wtime"] ?? false, medKLA = (bool?)m["medication_critical_antibiotics"] ?? false, medRemarks = (string)m["medication_remarks"],
                medQuelle = (string)m["medication_source"],
            }).ToArray();
        });
        Api("POST", "api/BreedingData/animal/{earTag}/medication", (c, x) =>
        {
            var a = x.Animal();
            var body = x.Required();
            if (!a.Events.Any(e => e["kind"]?.ToString() == "diagnosis" && (long)e["id"] == ((long?)body["diagnosis_id"] ?? -1))) throw new Fail(404, $"Unknown diagnosis {body["diagnosis_id"]}");
            TakeFromStock(store, body["medicine_from_stock_code"]?.ToString(), (double?)body["medication_quantity"] ?? 0);
            return new { medication_id = x.Add(a, WithKind(body, "medication")) };
        });
        Api("PUT", "api/BreedingData/animal/{earTag}/medication/{id:long}", (c, x) =>
        {
            var (_, e) = x.AnimalEvent("medication");
            foreach (var (key, value) in x.Required().ToList()) e[key] = value?.DeepClone();
            return null;
        });
        Api("DELETE", "api/BreedingData/animal/{earTag}/medication/{id:long}", (c, x) => { var (a, e) = x.AnimalEvent("medication"); a.Events.Remove(e); return null; });
        Api("POST", "api/BreedingData/animal/{earTag}/treatmentFromFavorite", (c, x) =>
        {
            var a = x.Animal();
            var body = x.Required();
            var favourite = store.Catalogues["treatmentFavorites"].AsArray().FirstOrDefault(f => (long)f["medFavorId"] == ((long?)body["medFavorId"] ?? -1)) ?? throw new Fail(404, $"Unknown favourite {body["medFavorId"]}");
            var medicine = store.Catalogues["medicines"].AsArray().FirstOrDefault(m => (string)m["key"] == favourite["medicineKey"]?.ToString());
            var date = (string)body["dateOfTreatment"] ?? throw new Fail(400, "dateOfTreatment is required");
            // Stored with the fields of a diagnosis that the app sends (ZoDiagnosisRequest), which GET gives back.
            var diagnosis = x.Add(a, new JsonObject { ["kind"] = "diagnosis", ["date_of_diagnosis"] = date, ["organ_system_code"] = (int?)favourite["organSystemCode"] ?? 0,
                ["FindingLocationCodes"] = new JsonArray(), ["SimpleFindingCode"] = 0, ["ExtendedFindings"] = new JsonArray(), ["Antibiogram"] = false, ["remarks"] = (string)body["remarks"] });
            x.Add(a, new JsonObject { ["kind"] = "medication", ["diagnosis_id"] = diagnosis, ["medication_start_date"] = date, ["medication_medicinename"] = (string)medicine?["name"],
                ["medicine_code"] = (string)medicine?["key"], ["medication_wmilk_days"] = (double?)medicine?["wmilk"], ["medication_wmeat_days"] = (double?)medicine?["wmeat"] });
            return null;
        });

        // ---- husbandry catalogues and documents ----
        Api("GET", "api/BreedingData/husbandry/ZOmemberships", (c, x) => new { membership_number = x.TokenHolding, memberships = store.Catalogues["zoMemberships"] });
        Api("GET", "api/BreedingData/husbandry/treatmentFavorites", (c, x) => store.Catalogues["treatmentFavorites"]);
        Api("GET", "api/BreedingData/husbandry/stockMeds", (c, x) => store.Catalogues["stockMeds"].AsArray()
            .Where(m => c.Request.Query["returnOnlyAvailableMeds"] != "True" || (double)m["quantity"] > 0).ToArray());
        Api("GET", "api/BreedingData/compendium", (c, x) =>
        {
            var version = new DateTime(2025, 1, 1);
            var since = DateTime.TryParse(c.Request.Query["lastModificationDate"], CultureInfo.InvariantCulture, out var d) ? d : DateTime.MinValue;
            return new { meds_list_version = version, meds_list = since >= version ? new JsonArray() : store.Catalogues["medicines"] };
        });
        Api("GET", "api/BreedingData/husbandry/documents/labReport", (c, x) => store.Catalogues["labReports"]);
        Api("GET", "api/BreedingData/husbandry/documents/labReport/{id:long}", (c, x) =>
        {
            var id = long.Parse((string)c.Request.RouteValues["id"]);
            var report = store.Catalogues["labReports"].AsArray().FirstOrDefault(r => (long)r["id"] == id) ?? throw new Fail(404, $"Unknown lab report {id}");
            return new { Document = Convert.ToBase64String(Pdf.Text([$"Lab report {id}", (string)report["description"], $"Created {report["creationDate"]}", $"Holding {x.TokenHolding}"])) };
        });
        Api("GET", "api/BreedingData/husbandry/seedStorage", (c, x) => new { seed_storage = store.Catalogues["seedStorage"] });
        Api("GET", "api/BreedingData/husbandry/breedingBulls", (c, x) => new { breeding_bulls1 = store.Catalogues["breedingBulls"] });
        Api("GET", "api/BreedingData/animal/bulls", (c, x) => new { Bulls = c.Request.Query["typeOfBull"] == "1" ? store.Catalogues["breedingBulls"].AsArray()
            .Select(b => new JsonObject { ["BullEarTagNumber"] = (string)b["bull_eartag_number"], ["BullName"] = (string)b["bull_name"], ["BullBreedCode"] = (string)b["bull_breed_code"] }).ToArray() : store.Catalogues["bulls"].AsArray().ToArray() });
        Api("POST", "api/Aldero/orderInseminator", (c, x) =>
        {
            var body = x.Required();
            foreach (var field in new[] { "registration_office_phonenumber", "customer_phonenumber", "encodedVoiceMessage", "cow_eartag_number" })
                if (body[field] == null) throw new Fail(400, $"{field} is required");
            if (store.Find((string)body["cow_eartag_number"]) == null) throw new Fail(404, $"Unknown ear tag number {body["cow_eartag_number"]}");
            var id = store.NextId++;
            store.Orders.Add(new JsonObject { ["id"] = id, ["kind"] = "Inseminator", ["request"] = body.DeepClone() });
            return new { order_id = id };
        });
    }

    /// <summary>One call's context: the store, the request, the token's holding and the JSON body.</summary>
    record Call(Store Store, HttpContext Context, int? TokenHolding, JsonObject Body)
    {
        public string EarTag => (string)Context.Request.RouteValues["earTag"];
        public Animal Animal() => Store.Find(EarTag) ?? throw new Fail(404, $"Unknown ear tag number {EarTag}");
        public JsonObject Required() => Body ?? throw new Fail(400, "The request body is missing");

        public int Holding(int number) =>
            Store.Holding(number) != null && (TokenHolding == null || TokenHolding == number) ? number : throw new Fail(403, $"No right on holding {number}");

        public long Add(Animal a, JsonObject e)
        {
            long id = Store.NextId++;
            e["id"] = id;
            e["creation_date"] ??= Day(DateTime.Today);
            a.Events.Add(e);
            return id;
        }

        long Id => long.Parse((string)Context.Request.RouteValues["id"]);

        public (Animal a, JsonObject e) Event(int kind) =>
            Store.Animals.SelectMany(a => a.Events.Where(e => (long)e["id"] == Id && Kind(e) == kind).Select(e => (a, e)))
                .FirstOrDefault() is var found && found.a != null ? found : throw new Fail(404, $"Unknown insemination {Id}");

        public (Animal a, JsonObject e) AnimalEvent(string kind)
        {
            var a = Animal();
            return (a, a.Events.FirstOrDefault(e => e["kind"]?.ToString() == kind && (long)e["id"] == Id) ?? throw new Fail(404, $"Unknown {kind} {Id}"));
        }
    }

    // ---- rules ----------------------------------------------------------------------------------

    static object CattleRow(Store store, Animal a, int holding)
    {
        var stay = a.Stays.Last(s => s.Holding == holding);
        var (status, _, _) = Breeding(store, a);
        return new
        {
            cow_eartag_number = a.EarTagNumber, cow_name = a.Name, cow_gender = a.Gender, cow_birth_date = a.BirthDate, cow_breed_code = a.Race, cow_breed_code_color = a.RaceColor,
            cow_arrival_date = stay.Arrival, cow_leaving_date = stay.Leaving, cow_h_living_type = (int?)null, bvd_state = a.BvdState, bt_state = a.BtState, cow_usage_code = 0,
            cow_usage_change_since = (DateTime?)null, cow_date_first_calving = a.FirstCalving(store), cow_status_code = a.DeathDate == null ? 1 : 2, cow_transponder_code = a.TransponderCode,
            cow_date_last_calving = a.LastCalving(store), cow_status_ctf = a.Gender == 1 ? status : (int?)null, cow_breed_code_cow = Breed(a.Race),
        };
    }

    /// <summary>The breeding status of a cow and her next event from the last estrus data event, with the master data's day spans.</summary>
    static (int status, int next, DateTime date) Breeding(Store store, Animal a)
    {
        var m = MasterData(store);
        var calving = a.LastCalving(store);
        var last = a.Events.Where(e => Kind(e) != null && (calving == null || Date(e["date"]) >= calving))
            .OrderBy(e => Date(e["date"])).LastOrDefault();
        if (a.Gender != 1) return (NoStatus, 0, default);
        if (last == null)
            return calving == null ? (NoStatus, 0, default) : (NoStatus, 1, calving.Value.AddDays((int)m["calv2estrus"]));
        var date = Date(last["date"]);
        var inseminated = a.Events.Where(e => Kind(e) == Insemination)
            .Select(e => Date(e["date"])).Where(d => calving == null || d >= calving).DefaultIfEmpty().Max();
        return (int)last["kind"] switch
        {
            Estrus => (Cyclic, 2, date.AddDays((int)m["estrus2estrus"])),
            Insemination => (Inseminated, 3, date.AddDays((int)m["insem2estcontrol"])),
            PregnancyControl when (int?)last["pregnancy_state"] == 2 => inseminated == default ? (Pregnant, 0, default) : (Pregnant, 4, inseminated.AddDays((int)m["insem2instakeoff"])),
            PregnancyControl => (NotPregnant, 2, date.AddDays((int)m["estrus2estrus"])),
            // Without an insemination there is no dry-off or calving date to expect.
            _ => inseminated == default ? (DriedOff, 0, default) : (DriedOff, 5, inseminated.AddDays((int)m["insem2estcalv"])),
        };
    }

    /// <summary>The cow's estrus data events, oldest first, with the days since the estrus or insemination before.</summary>
    static IEnumerable<JsonObject> History(Store store, Animal a, bool withMatings)
    {
        DateTime? previous = null;
        foreach (var e in a.Events.Where(e => Kind(e) != null && (withMatings || e["zo"] == null)).OrderBy(e => Date(e["date"])))
        {
            var date = Date(e["date"]);
            var copy = (JsonObject)e.DeepClone();
            copy["days"] = previous == null ? 0 : (int)(date - previous.Value).TotalDays;
            if ((int)e["kind"] is Estrus or Insemination) previous = date;
            yield return copy;
        }
    }

    /// <summary>An insemination as the app sends it; a modification passes the insemination it replaces, which its number does not count again.</summary>
    static JsonObject ZoInsemination(Store store, Animal cow, JsonObject body, JsonObject replaced = null)
    {
        if (body["insemination_date"] == null || body["insemination"] == null) throw new Fail(400, "insemination_date and insemination are required");
        var bull = (string)body["bull_eartag_number"];
        var seed = store.Catalogues["seedStorage"].AsArray().FirstOrDefault(s => (long?)s["bull_seed_id"] == (long?)body["bull_seed_id"] && body["bull_seed_id"] != null);
        bull ??= (string)seed?["bull_eartag_number"];
        var date = Date(body["insemination_date"]);
        var calving = cow.LastCalving(store);
        var e = (JsonObject)body.DeepClone();
        e["kind"] = Insemination;
        e["zo"] = true;
        e["date"] = date.ToString("s");
        e["bull_eartag_number"] = bull;
        e["bull_name"] = store.Find(bull)?.Name ?? (string)seed?["bull_name"];
        e["lact_nr"] = store.Animals.Count(o => o.Mother == cow.EarTagNumber && o.BirthDate <= date);
        e["insem_nr"] = cow.Events.Count(o => o != replaced && o["zo"] != null && (calving == null || Date(o["date"]) >= calving)) + 1;
        return e;
    }

    static IEnumerable<JsonObject> Medications(Animal a, long diagnosis) => a.Events.Where(e => e["kind"]?.ToString() == "medication" && (long?)e["diagnosis_id"] == diagnosis);

    static void TakeFromStock(Store store, string code, double quantity)
    {
        if (code == null) return;
        var med = store.Catalogues["stockMeds"].AsArray().FirstOrDefault(m => m["qrCodeNr"]?.ToString() == code || (string)m["medKey"] == code)
            ?? throw new Fail(404, $"Unknown stock medicine {code}");
        if ((double)med["quantity"] < quantity) throw new Fail(400, $"Only {med["quantity"]} of {med["name"]} in stock");
        med["quantity"] = (double)med["quantity"] - quantity;
    }

    /// <summary>Inbreeding coefficient from the common ancestors of cow and bull in the register (paths up to four generations).</summary>
    static double Inbreeding(Store store, Animal cow, Animal bull)
    {
        var cowPaths = Paths(store, cow, 0, 4).ToList();
        return Paths(store, bull, 0, 4).SelectMany(b => cowPaths.Where(c => c.a.EarTagNumber == b.a.EarTagNumber).Select(c => Math.Pow(0.5, b.n + c.n + 1))).Sum();
    }

    static IEnumerable<(Animal a, int n)> Paths(Store store, Animal a, int n, int depth) =>
        n > depth || a == null ? [] : new[] { (a, n) }.Concat(new[] { store.Find(a.Mother), store.Find(a.Father) }.SelectMany(p => Paths(store, p, n + 1, depth)));

    static IEnumerable<Animal> Ancestors(Store store, Animal a, int depth) => Paths(store, a, 0, depth).Select(p => p.a);

    static int? Kind(JsonObject e) => e["kind"] is JsonValue v && v.TryGetValue<int>(out var k) ? k : null;

    static JsonObject MasterData(Store store) => store.Catalogues["masterData"].AsObject();

    static JsonObject WithKind(JsonObject body, string kind)
    {
        var e = (JsonObject)body.DeepClone();
        e["kind"] = kind;
        return e;
    }

    static JsonObject Strip(JsonObject e)
    {
        var copy = (JsonObject)e.DeepClone();
        foreach (var key in new[] { "kind", "id", "creation_date" }) copy.Remove(key);
        return copy;
    }

    static object Item(int? value, string name = null) => value == null ? null : new { value, localizedName = name ?? value.ToString() };
    static string Breed(int race) => race switch { 1 => "HO", 2 => "RH", 3 => "JE", 4 => "BV", 5 => "RE", 6 => "OB", 7 => "RH", _ => "KR" };
    static string Day(DateTime date) => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    static DateTime Date(JsonNode node) =>
        DateTime.Parse((string)node ?? throw new Fail(400, "A date is missing"), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);
}
