/*
 * Posts hand-built SOAP 1.2 envelopes to the fixture's animal tracing address and reads the
 * results. Post builds and sends the envelope, Call unwraps the operation's Result element, and
 * Code, Livestock and EarTag pick values out of it. The tests write birth, deceased, leaving and
 * arrival notifications, then read them back through livestock, offspring, ear tag, per-date and
 * history queries. All tests share one ServersFixture, so what one writes stays for the others,
 * and each works on its own ear tags.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace IxnoVan.Tests.Servers
{
    /// <summary>The animal tracing SOAP stand-in, called over HTTP with the envelopes VALMELIN.AnimalTracing's AnimalTracing writes.</summary>
    public class AnimalTracingSoapTests : IClassFixture<ServersFixture>
    {
        /// <summary>
        /// Every body element and result child is looked up in this namespace, and an element name
        /// without it is not found.
        /// </summary>
        private static readonly XNamespace At = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1";
        private readonly ServersFixture _servers;

        public AnimalTracingSoapTests(ServersFixture servers) => _servers = servers;

        /// <summary>
        /// Sends one operation as a SOAP 1.2 envelope. Its WS-Addressing Action ends with the
        /// operation name, and its body element is named after the operation and starts with the
        /// manufacturer key and LCID, followed by the raw members XML. With authorized false, no
        /// Basic credentials are sent.
        /// </summary>
        private HttpResponseMessage Post(string operation, string members, bool authorized = true)
        {
            var envelope = "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"http://www.w3.org/2005/08/addressing\"><s:Header>"
                + "<a:Action s:mustUnderstand=\"1\">http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1/AnimalTracingPortType/" + operation + "</a:Action></s:Header>"
                + $"<s:Body><{operation} xmlns=\"{At}\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"><p_ManufacturerKey>key</p_ManufacturerKey><p_LCID>2055</p_LCID>{members}</{operation}></s:Body></s:Envelope>";
            using var client = new HttpClient();
            if (authorized)
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(ServersFixture.TestUser + ":" + ServersFixture.TestPassword)));
            return client.PostAsync(_servers.AnimalTracingUrl, new StringContent(envelope, Encoding.UTF8, "application/soap+xml")).Result;
        }

        /// <summary>The {operation}Result element of the {operation}Response body.</summary>
        private XElement Call(string operation, string members)
        {
            // Root.Elements().Last() is the Body, which follows the Header. Single requires the
            // Body to hold exactly one element, and the next line checks that it is the
            // operation's Response.
            var body = XDocument.Parse(Post(operation, members).Content.ReadAsStringAsync().Result).Root.Elements().Last().Elements().Single();
            Assert.Equal(At + (operation + "Response"), body.Name);
            // Element returns null when the Result is missing, so later lookups on it throw.
            return body.Element(At + (operation + "Result"));
        }

        private static string Code(XElement result) => result.Element(At + "Result").Element(At + "Code").Value;

        /// <summary>
        /// Reads the livestock of one holding. The holding goes in both the working focus and the
        /// query, and today at midnight, in sortable form, is both search dates.
        /// </summary>
        private XElement[] Livestock(int holding) =>
            Call("GetCattleLivestockV2", $"<p_WorkingFocus><WorkingFocusItem><WorkingFocusType>3</WorkingFocusType><VALMELINNumber>{holding}</VALMELINNumber><MandateGiver i:nil=\"true\"/></WorkingFocusItem></p_WorkingFocus>"
                + $"<p_VALMELINNumber>{holding}</p_VALMELINNumber><p_SearchDateFrom>{DateTime.Today:s}</p_SearchDateFrom><p_SearchDateTo>{DateTime.Today:s}</p_SearchDateTo>")
            .Element(At + "Resultdetails").Elements(At + "CattleLivestockDataItem").ToArray();

        private static string EarTag(XElement item) => item.Element(At + "EarTagNumber").Value;

        [Fact]
        public void BirthNotificationIsListedInLivestockAndOffspringAndUsesUpTheEarTag()
        {
            // Registers a calf on holding 1001 with a father and a mother ear tag. The non-ASCII
            // name also checks that UTF-8 survives the round trip.
            var result = Call("WriteCattleBirthNotification", "<p_VALMELINNumber>1001</p_VALMELINNumber><p_BirthData><EarTagNumber>CH 120.0010.0101.4</EarTagNumber>"
                + "<IsMultipleBirth>false</IsMultipleBirth><RaceColor>1</RaceColor><Gender>2</Gender><BirthDate>" + DateTime.Today.ToString("s") + "</BirthDate><Race>4</Race>"
                + "<EarTagNumberFather>CH 120.0009.0001.2</EarTagNumberFather><EarTagNumberMother>CH 120.0001.0002.4</EarTagNumberMother><BreedingOrganisation i:nil=\"true\"/>"
                + "<Name>Sämi</Name></p_BirthData>");

            Assert.Equal("1", Code(result));
            Assert.Contains(Livestock(1001), i => EarTag(i) == "CH 120.0010.0101.4" && i.Element(At + "Name").Value == "Sämi");
            var offspring = Call("GetCattleOffsprings", "<p_EarTagNumberMother>CH 120.0001.0002.4</p_EarTagNumberMother>");
            Assert.Equal(new[] { "CH 120.0010.0101.4" }, offspring.Element(At + "CattleOffsprings").Elements().Select(EarTag));
            var stock = Call("GetCattleEarTags", "<p_VALMELINNumber>1001</p_VALMELINNumber><p_OnStock>true</p_OnStock>");
            // Once the birth has used the calf's tag, it must no longer be among holding 1001's
            // on-stock ear tags.
            Assert.DoesNotContain(stock.Element(At + "CattleEarTags").Elements(), e => EarTag(e) == "CH 120.0010.0101.4");
        }

        [Fact]
        public void UnknownEarTagComesBackAsInvalidEarTagResult()
        {
            var result = Call("WriteCattleDeceasedNotification", "<p_CattleDeceasedRequest><ManufacturerKey>key</ManufacturerKey><LCID>2055</LCID><VALMELINNumber>1001</VALMELINNumber>"
                + $"<EarTagNumber>CH 999.9999.9999.9</EarTagNumber><EventDate>{DateTime.Today:s}</EventDate></p_CattleDeceasedRequest>");

            // An unknown ear tag gets result code 19 and status 3, and NotificationID comes back
            // as xsi:nil true instead of an id.
            Assert.Equal("19", Code(result));
            Assert.Equal("3", result.Element(At + "Result").Element(At + "Status").Value);
            Assert.Equal("true", result.Element(At + "NotificationID").Attribute(XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance")).Value);
        }

        [Fact]
        public void LeavingIsListedPerLeavingDateAndBatchArrivalMovesTheAnimal()
        {
            var date = DateTime.Today.ToString("s");
            var leaving = Call("WriteCattleLeavingBatchNotification", "<p_VALMELINNumber>1001</p_VALMELINNumber><p_LeavingData><CattleLeavingDataItem><EarTagNumber>CH 120.0001.0003.1</EarTagNumber>"
                + $"<EventDate>{date}</EventDate><LeavingReason>1</LeavingReason><MainLeavingReasonBreeding i:nil=\"true\"/><SecondLeavingReasonBreeding i:nil=\"true\"/></CattleLeavingDataItem></p_LeavingData>");
            Assert.Equal("1", Code(leaving));
            // Only items with an empty LeavingDate are checked, so the animal may stay listed as
            // long as it carries a leaving date.
            Assert.DoesNotContain(Livestock(1001).Where(i => i.Element(At + "LeavingDate").Value == ""), i => EarTag(i) == "CH 120.0001.0003.1");

            var perDate = Call("GetCattlesPerLeavingDate", $"<p_GetCattlesPerLeavingDateRequest><LeavingDate>{date}</LeavingDate><VALMELINNumber>1001</VALMELINNumber></p_GetCattlesPerLeavingDateRequest>");
            // This operation names its list ResultDetails with a capital D. XML names are
            // case-sensitive, so Resultdetails would find nothing here.
            Assert.Equal(new[] { "CH 120.0001.0003.1" }, perDate.Element(At + "ResultDetails").Elements().Select(EarTag));

            // Sends a batch to holding 1002 with the known tag and a second, unknown tag. The
            // batch gets code 18 overall, and its items get 1 and 19 in the order they were sent.
            var arrival = Call("WriteCattleArrivalBatchNotification", "<p_VALMELINNumber>1002</p_VALMELINNumber><p_ArrivalData>"
                + $"<CattleArrivalDataItem><EarTagNumber>CH 120.0001.0003.1</EarTagNumber><EventDate>{date}</EventDate><VALMELINNumberOrigin>1001</VALMELINNumberOrigin></CattleArrivalDataItem>"
                + $"<CattleArrivalDataItem><EarTagNumber>CH 999.9999.9999.9</EarTagNumber><EventDate>{date}</EventDate><VALMELINNumberOrigin>1001</VALMELINNumberOrigin></CattleArrivalDataItem></p_ArrivalData>");
            Assert.Equal("18", Code(arrival));
            Assert.Equal(new[] { "1", "19" }, arrival.Element(At + "Resultdetails").Elements().Select(Code));
            Assert.Contains(Livestock(1002), i => EarTag(i) == "CH 120.0001.0003.1");
            var history = Call("GetCattleHistoryV3", "<p_EarTagNumber>CH 120.0001.0003.1</p_EarTagNumber>");
            // The stay holdings must match exactly, in the order the server returns them.
            Assert.Equal(new[] { "1002", "1001", "1002" }, history.Element(At + "CattleStays").Elements().Select(s => s.Element(At + "VALMELINNumberStay").Value));
        }

        [Fact]
        public void MissingFieldAndUnknownCodeTypeAndMissingCredentialsAreRefused()
        {
            Assert.Equal("25", Code(Call("WriteCattleBirthNotification", "<p_VALMELINNumber>1001</p_VALMELINNumber>")));
            Assert.Equal("15", Code(Call("GetCodes", "<p_Type>NoSuchType</p_Type>")));
            // Without credentials the server answers HTTP 401 instead of a SOAP body, so the raw
            // Post is checked rather than Call.
            Assert.Equal(HttpStatusCode.Unauthorized, Post("GetCodes", "<p_Type>CattleRace</p_Type>", authorized: false).StatusCode);
        }
    }
}
