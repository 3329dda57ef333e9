/*
 * Builds the list of inseminator service regions from fixed CSV-style text embedded in
 * DefaultServiceRegions. Pairs parses that text into a map from phone number, with spaces removed,
 * to region name. GetInseminatorServiceRegionResourcesAsync turns each pair into a region object
 * from the injected factory, numbers them from zero and flags names that contain an asterisk as
 * exceptional. No I/O happens, and the async method completes synchronously.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class InseminatorServiceRegionResources : IInseminatorServiceRegionResources
    {
        private readonly Func<IInseminatorServiceRegion> _serviceRegionfactory;

        public InseminatorServiceRegionResources(Func<IInseminatorServiceRegion> serviceRegionfactory)
        {
            // The factory is required up front, so a missing one fails at construction rather than
            // on first use.
            _serviceRegionfactory = serviceRegionfactory ?? throw new ArgumentNullException(nameof(serviceRegionfactory));
        }

        public virtual async Task<IEnumerable<IInseminatorServiceRegion>> GetInseminatorServiceRegionResourcesAsync()
        {
            var regions = new List<IInseminatorServiceRegion>();
            // Key is a running index in the order the dictionary enumerates, so three rows get
            // keys 0, 1 and 2. It is not taken from the text.
            var key = 0;

            foreach (var pair in DefaultServiceRegions.Pairs())
            {
                var region = _serviceRegionfactory.Invoke();

                region.Key = key++;
                region.PhoneNumber = pair.Key;
                region.Region = pair.Value;
                // A region name containing '*' anywhere, such as 'X *', marks the region as
                // exceptional. The asterisk stays part of Region.
                region.IsExceptional = pair.Value.Contains("*");
                
                regions.Add(region);
            }

            // Task.FromResult only wraps the ready list to fit the async signature.
            return await Task.FromResult(regions);
        }
    }

    internal static class DefaultServiceRegions
    {
        private const string DefaultServiceRegionString =
            "Meldestellen,Rufnr.,Sprache,E-Mail-Adresse für Voicemail,Alt. E-Mail\n" +
            "Aargau-Zug-Albis,0800 555 101,D,aargauzugalbis@voicemail.example,aargauzugalbis@mail.example\n" +
            "Arc-JNB,0800 555 102,F,neuchatel@voicemail.example,neuchatel@mail.example\n" +
            "Bas Valais,0800 555 103,F,bas-valais@voicemail.example,basvalais@mail.example\n" +
            "Beide Appenzell u. Rheintal,0800 555 104,D,appenzell@voicemail.example,appenzell@mail.example\n" +
            "Berner Oberland Ost,0800 555 105,D,berneroberlandost@voicemail.example,berneroberlandost@mail.example\n" +
            "Berner Oberland West,0800 555 106,D,berneroberlandwest@voicemail.example,berneroberlandwest@mail.example\n" +
            "Bündner Oberland,0800 555 107,D,buendneroberland@voicemail.example,buendneroberland@mail.example\n" +
            "Bütschwil,0800 555 108,D,buetschwil@voicemail.example,buetschwil@mail.example\n" +
            "Campo Blenio *,091 555 00 01,I,,\n" +
            "Emmental,0800 555 110,D,emmental@voicemail.example,emmental@mail.example\n" +
            "Engadin,0800 555 111,D,engadin@voicemail.example,engadin@mail.example\n" +
            "Entlebuch,0800 555 112,D,entlebuch@voicemail.example,entlebuch@mail.example\n" +
            "Fribourg,0800 555 113,F,fribourg@voicemail.example,fribourg@mail.example\n" +
            "Linth,0800 555 114,D,linth@voicemail.example,linth@mail.example\n" +
            "Novazzano *,091 555 00 02,I,,\n" +
            "Ob- und Nidwalden,0800 555 116,D,ob-nidwalden@voicemail.example,obnidwalden@mail.example\n" +
            "Oberaargau,0800 555 117,D,oberaargau@voicemail.example,oberaargau@mail.example\n" +
            "Oberwallis,0800 555 118,D,oberwallis@voicemail.example,oberwallis@mail.example\n" +
            "Schwand,0800 555 119,D,schwand@voicemail.example,schwand@mail.example\n" +
            "Schwyz,0800 555 120,D,schwyz@voicemail.example,schwyz@mail.example\n" +
            "Seetal,0800 555 121,D,seetal@voicemail.example,seetal@mail.example\n" +
            "Sense,0800 555 122,D,sense@voicemail.example,sense@mail.example\n" +
            "SG-Oberland und GR-Nord,0800 555 123,D,sg-oberland@voicemail.example,sgoberland@mail.example\n" +
            "Tessin *,091 555 00 03,I,,\n" +
            "Thurgau,0800 555 125,D,thurgau@voicemail.example,thurgau@mail.example\n" +
            "Uri,0800 555 126,D,uri@voicemail.example,uri@mail.example\n" +
            "Vaud-Genève,0800 555 127,F,vaud-geneve@voicemail.example,vaud.geneve@mail.example\n" +
            "Wiggertal,0800 555 128,D,wiggertal@voicemail.example,wiggertal@mail.example\n" +
            "Zürich Oberland,0800 555 129,D,zuerich@voicemail.example,zuerich@mail.example\n" +
            "Zürich Unterland,0800 555 130,D,zuerichunterland@voicemail.example,zuerichunterland@mail.example\n";

        /// <summary>
        /// Only the first two columns are read, and the remaining ones are ignored. Skip(1) drops
        /// the header row. The empty string after the trailing newline splits into a single field,
        /// so the row-length check skips it. For a row 'X,12 34,D' the entry is key '1234' with
        /// value 'X'.
        /// </summary>
        internal static Dictionary<string, string> Pairs()
        {
            var dict = new Dictionary<string, string>();

            foreach (var s in DefaultServiceRegionString.Split('\n').Skip(1).ToArray())
            {
                var row = s.Split(',');

                if (row.Length >= 2)
                {
                    var number = row[1].Replace(" ", "");
                    var region = row[0];

                    // Indexer assignment means a phone number that appears twice keeps the later
                    // row's region instead of throwing, as Add would.
                    dict[number] = region;
                }
            }

            return dict;
        }
    }
}
