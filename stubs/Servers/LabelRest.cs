// Stand-in for the label REST service that IxnoVan.LabelBaseService.Application calls through RestSharp (paths of IxnoVan.LabelBaseService
// OperationStringConstants): token for a signed-in user, profiles, production sectors, cow label
// registrations (listed by the history) and deregistrations, pig arrival registrations.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Servers;

public static class LabelRest
{
    public static void Map(WebApplication app, Store store, Users users)
    {
        var api = app.MapGroup("/api/v1");
        var json = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        api.MapPost("/Login/token", async (HttpContext c) =>
        {
            var user = users.Authenticate(c.Request.Headers.Authorization.ToString());
            var body = await JsonNode.ParseAsync(c.Request.Body);
            var holding = (int?)body?["ValmelinNumber"];
            if (user == null || holding == null || !user.WorkingFocuses(store).Any(w => (int?)w["holding"] == holding))
                return Results.Json(new JsonObject { ["token"] = "", ["success"] = false }, statusCode: 401);
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var token = Jwt.Create(new JsonObject { ["iss"] = "label", ["sub"] = user.LoginId, ["loginid"] = user.LoginId, ["valmelin"] = holding, ["role"] = (int?)body["Role"], ["iat"] = now, ["exp"] = now + 3600 });
            return Results.Json(new JsonObject { ["token"] = token, ["success"] = true });
        });

        // Every other call carries the label token; its holding decides what the caller sees.
        int? Holding(HttpContext c) =>
            c.Request.Headers.Authorization.ToString() is var a && a.StartsWith("Bearer ") && Jwt.Read(a[7..]) is { } claims ? (int?)claims["valmelin"] : null;
        JsonObject Profile(HttpContext c, int key) => store.LabelProfiles.FirstOrDefault(p => (int)p["Key"] == key && (int)p["ValmelinNumber"] == Holding(c));

        api.MapGet("/Profiles", (HttpContext c) => Holding(c) is { } h
            ? Results.Json(new JsonObject { ["Success"] = true, ["Collection"] = new JsonArray(store.LabelProfiles.Where(p => (int)p["ValmelinNumber"] == h).Select(p => p.DeepClone()).ToArray()) }, json)
            : Results.Unauthorized());

        api.MapGet("/LabelOrganizations/{orgKey:int}/productionsectors", (HttpContext c, int orgKey) => Holding(c) == null ? Results.Unauthorized()
            : Results.Json(new JsonObject { ["Success"] = true, ["Collection"] = new JsonArray(store.ProductionSectors.Where(s => (int)s["LabelOrganizationKey"] == orgKey).Select(s => s.DeepClone()).ToArray()) }));

        api.MapGet("/profiles/{profileKey:int}/LabelRegistrations/cow", (HttpContext c, int profileKey) => Profile(c, profileKey) == null ? Results.Unauthorized()
            : Results.Json(new JsonObject { ["Success"] = true, ["Collection"] = new JsonArray(store.LabelRegistrations.Where(r => (int)r["profile"] == profileKey && r["EarTagNumber"] != null)
                .Select(r => new JsonObject { ["EarTagNumber"] = (string)r["EarTagNumber"], ["ProductionSectorKey"] = (int)r["ProductionSectorKey"] }).ToArray()) }));

        api.MapPost("/profiles/{profileKey:int}/LabelRegistrations/cow", async (HttpContext c, int profileKey) => await Cows(c, profileKey, true));
        api.MapPost("/profiles/{profileKey:int}/LabelDeregistrations/cow", async (HttpContext c, int profileKey) => await Cows(c, profileKey, false));

        async Task<IResult> Cows(HttpContext c, int profileKey, bool register)
        {
            var profile = Profile(c, profileKey);
            if (profile == null) return Results.Unauthorized();
            var body = await JsonNode.ParseAsync(c.Request.Body);
            var sector = (int?)body?["ProductionSectorKey"];
            var earTags = body?["EarTagNumbers"]?.AsArray().Select(e => (string)e).ToList();
            if (earTags == null || earTags.Count == 0 || register && !store.ProductionSectors.Any(s => (int)s["Key"] == sector))
                return Results.Json(new JsonObject { ["Success"] = false, ["ErrorMessage"] = register ? "EarTagNumbers and a known ProductionSectorKey are required" : "EarTagNumbers are required" }, statusCode: 400);
            lock (store)
            {
                var items = earTags.Select(earTag =>
                {
                    var animal = store.Find(earTag);
                    var registered = store.LabelRegistrations.FirstOrDefault(r => (int)r["profile"] == profileKey && animal != null && (string)r["EarTagNumber"] == animal.EarTagNumber);
                    string error = animal == null ? $"Unknown ear tag number {earTag}"
                        : animal.CurrentHolding != (int)profile["ValmelinNumber"] ? $"{animal.EarTagNumber} is not on holding {profile["ValmelinNumber"]}"
                        : register && registered != null ? $"{animal.EarTagNumber} is already registered"
                        : !register && registered == null ? $"{animal.EarTagNumber} is not registered" : null;
                    if (error == null && register) store.LabelRegistrations.Add(new JsonObject { ["profile"] = profileKey, ["EarTagNumber"] = animal.EarTagNumber, ["ProductionSectorKey"] = sector });
                    if (error == null && !register) store.LabelRegistrations.Remove(registered);
                    return new JsonObject { ["EarTagNumber"] = earTag, ["Success"] = error == null, ["ErrorMessage"] = error, ["SuccessMessage"] = error == null ? "OK" : null };
                }).ToArray();
                var ok = items.All(i => (bool)i["Success"]);
                return Results.Json(new JsonObject { ["Success"] = ok, ["ErrorMessage"] = ok ? null : string.Join("\n", items.Select(i => (string)i["ErrorMessage"]).Where(m => m != null)), ["Collection"] = new JsonArray(items) });
            }
        }

        api.MapPost("/profiles/{profileKey:int}/LabelRegistrations/pig", async (HttpContext c, int profileKey) =>
        {
            if (Profile(c, profileKey) == null) return Results.Unauthorized();
            var body = await JsonNode.ParseAsync(c.Request.Body);
            int amount = (int?)body?["Amount"] ?? 0, origin = (int?)body?["ValmelinNumberOriginHusbandry"] ?? 0, sector = (int?)body?["ProductionSectorKey"] ?? 0;
            string error = amount < 1 ? "Amount must be at least 1" : store.Holding(origin) == null ? $"Unknown holding number {origin}"
                : !store.ProductionSectors.Any(s => (int)s["Key"] == sector) ? $"Unknown production sector {sector}" : null;
            if (error != null) return Results.Json(new JsonObject { ["Success"] = false, ["ErrorMessage"] = error }, statusCode: 400);
            lock (store) store.LabelRegistrations.Add(new JsonObject { ["profile"] = profileKey, ["ProductionSectorKey"] = sector, ["Amount"] = amount, ["Origin"] = origin, ["RegistrationDate"] = (string)body["RegistrationDate"] });
            return Results.Json(new JsonObject { ["Success"] = true, ["SuccessMessage"] = "OK" });
        });
    }
}
