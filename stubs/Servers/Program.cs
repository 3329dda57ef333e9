// Stand-in for the servers the apps call and that cannot be had here (README): the animal tracing
// SOAP service, the IxnoVan REST web service, the label REST service and the OAuth/OIDC sign-in with
// its SAML token endpoint, all on one host at 127.0.0.1 (appsettings.json "Urls", or --urls).
using System.Text;
using Servers;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
var app = builder.Build();
var store = Store.Load(Path.Combine(AppContext.BaseDirectory, app.Configuration["Seed"] ?? "seed.json"));
var users = new Users(app.Configuration.GetSection("TestUser").Get<User>());

Oidc.Map(app, users);
AnimalTracingSoap.Map(app, store, users);
IxnoVanRest.Map(app, store, users);
LabelRest.Map(app, store, users);
BullCatalog.Map(app, store);
app.Run();

namespace Servers
{
    /// <summary>Writes a one-page PDF with the given lines, for the documents the services hand out.</summary>
    public static class Pdf
    {
        public static byte[] Text(IEnumerable<string> lines)
        {
            var text = "BT /F1 11 Tf 50 800 Td 14 TL " + string.Concat(lines.Select(l => $"({l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")}) ' ")) + "ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                $"<< /Length {text.Length} >>\nstream\n{text}\nendstream", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n").Append(string.Concat(offsets.Select(o => $"{o:D10} 00000 n \n")));
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }
    }
}
