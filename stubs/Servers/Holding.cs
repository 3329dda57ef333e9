// Stand-in for the registers behind the servers: holdings with their animals, stays, ear tags,
// notifications and herd-book events, kept in memory, seeded from seed.json and changed by the calls.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Servers;

public class Stay
{
    public int Holding { get; set; }
    public DateTime Arrival { get; set; }
    public DateTime ArrivalNotified { get; set; }
    public int ArrivalType { get; set; } = 2;
    public int? Origin { get; set; }
    public DateTime? Leaving { get; set; }
    public DateTime? LeavingNotified { get; set; }
    public int? LeavingType { get; set; }
}

public class Animal
{
    public string EarTagNumber { get; set; }
    public string Name { get; set; }
    public int Gender { get; set; }
    public DateTime BirthDate { get; set; }
    public int Race { get; set; }
    public int RaceColor { get; set; }
    public string Mother { get; set; }
    public string Father { get; set; }
    public string GeneticMother { get; set; }
    public DateTime? InseminationDate { get; set; }
    public int? BreedingOrganisation { get; set; }
    public int? BirthProcess { get; set; }
    public int? BirthWeight { get; set; }
    public bool? IsMultipleBirth { get; set; }
    public bool? IsCastrated { get; set; }
    public bool? IsPassportDesired { get; set; }
    public DateTime? DeathDate { get; set; }
    public int? TransponderCode { get; set; }
    public string BvdState { get; set; } = "frei";
    public string BtState { get; set; } = "frei";
    public List<int> Deformations { get; set; } = new();
    public List<Stay> Stays { get; set; } = new();
    /// <summary>Herd-book events of the IxnoVan web service (estrus, insemination, diagnosis, ...), as sent.</summary>
    public List<JsonObject> Events { get; set; } = new();

    public Stay CurrentStay => Stays.LastOrDefault(s => s.Leaving == null);
    public int? CurrentHolding => DeathDate == null ? CurrentStay?.Holding : null;
    public bool IsOn(int holding, DateTime from, DateTime to) =>
        Stays.Any(s => s.Holding == holding && s.Arrival.Date <= to.Date && (s.Leaving == null || s.Leaving.Value.Date >= from.Date));
    public DateTime? LastCalving(Store store) =>
        store.Animals.Where(a => a.Mother == EarTagNumber).Select(a => (DateTime?)a.BirthDate)
            .Concat(store.DeathBirths.Where(d => d.Mother == EarTagNumber).Select(d => (DateTime?)d.BirthDate)).Max();
    public DateTime? FirstCalving(Store store) =>
        store.Animals.Where(a => a.Mother == EarTagNumber).Select(a => (DateTime?)a.BirthDate)
            .Concat(store.DeathBirths.Where(d => d.Mother == EarTagNumber).Select(d => (DateTime?)d.BirthDate)).Min();
}

public class HoldingData
{
    public int Number { get; set; }
    public string Name { get; set; }
    public string Street { get; set; }
    public string PostCode { get; set; }
    public string City { get; set; }
    public string Canton { get; set; }
    public string Municipality { get; set; }
    public int MunicipalityNumber { get; set; }
    public int Type { get; set; }
    public List<int> Genera { get; set; } = new();
    public List<string> EarTags { get; set; } = new();
    public List<JsonObject> Memberships { get; set; } = new();
}

public class Notification
{
    public int Id { get; set; }
    public int Type { get; set; }
    public int Holding { get; set; }
    public string EarTagNumber { get; set; }
    public DateTime EventDate { get; set; }
    public DateTime NotifiedAt { get; set; }
}

public class DeathBirth
{
    public int Id { get; set; }
    public string Mother { get; set; }
    public DateTime BirthDate { get; set; }
}

public class Store
{
    public List<HoldingData> Holdings { get; set; } = new();
    public List<Animal> Animals { get; set; } = new();
    public List<Notification> Notifications { get; set; } = new();
    public List<DeathBirth> DeathBirths { get; set; } = new();
    public List<JsonObject> Orders { get; set; } = new();
    /// <summary>Code tables of GetCodes by type: key, Text_de, Text_fr, Text_it.</summary>
    public Dictionary<string, List<JsonObject>> Codes { get; set; } = new();
    /// <summary>Working focuses by agate number: type and holding.</summary>
    public Dictionary<string, List<JsonObject>> WorkingFocuses { get; set; } = new();
    /// <summary>Catalogues of the IxnoVan web service (medicines, bulls, seeds, lab reports, ...) as the client reads them.</summary>
    public Dictionary<string, JsonNode> Catalogues { get; set; } = new();
    /// <summary>Label service: profiles and production sectors as the client reads them.</summary>
    public List<JsonObject> LabelProfiles { get; set; } = new();
    public List<JsonObject> ProductionSectors { get; set; } = new();
    public List<JsonObject> LabelRegistrations { get; set; } = new();
    public int NextId { get; set; } = 1000;

    public static Store Load(string path) =>
        JsonSerializer.Deserialize<Store>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip, Converters = { new SeedDate() } });

    /// <summary>A seed date: "yyyy-MM-dd", or "today-N", N days before the day the server starts (e.g. leavings within the last year).</summary>
    class SeedDate : JsonConverter<DateTime>
    {
        public override DateTime Read(ref Utf8JsonReader reader, Type type, JsonSerializerOptions options) =>
            reader.GetString() is var s && s.StartsWith("today") ? DateTime.Today.AddDays(s.Length > 5 ? int.Parse(s[5..]) : 0) : DateTime.Parse(s, CultureInfo.InvariantCulture);

        public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options) => writer.WriteStringValue(value);
    }

    public Animal Find(string earTag) =>
        string.IsNullOrWhiteSpace(earTag) ? null : Animals.FirstOrDefault(a => string.Equals(Norm(a.EarTagNumber), Norm(earTag), StringComparison.OrdinalIgnoreCase));

    public HoldingData Holding(int number) => Holdings.FirstOrDefault(h => h.Number == number);

    public int Notify(int type, int holding, string earTag, DateTime eventDate)
    {
        var n = new Notification { Id = NextId++, Type = type, Holding = holding, EarTagNumber = earTag, EventDate = eventDate, NotifiedAt = DateTime.Now };
        Notifications.Add(n);
        return n.Id;
    }

    /// <summary>Ends the open stay of the animal, as a leaving, death or slaughter notification does.</summary>
    public void Leave(Animal animal, DateTime date, int type)
    {
        var stay = animal.CurrentStay;
        if (stay == null) return;
        stay.Leaving = date;
        stay.LeavingNotified = DateTime.Now;
        stay.LeavingType = type;
    }

    static string Norm(string earTag) => earTag.Replace(" ", "").Replace(".", "");
}
