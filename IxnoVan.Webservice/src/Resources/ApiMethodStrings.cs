/*
 * Holds relative route templates for the web service as composite format strings with numbered
 * placeholders. Some templates already carry a query string. Filling them with string.Format
 * inserts the values as plain text without URL escaping.
 */
namespace IxnoVan.Webservice.Resources
{
    public static class ApiMethodStrings
    {

		#region EstrusData
		public const string ZoMemberships = "api/BreedingData/husbandry/ZOmemberships";

		/// <summary>
		/// The token path has no api/ prefix, unlike every other route here.
		/// </summary>
		public const string Token = "token";

		/// <summary>
		/// For example, formatting this template with 123 as its argument yields
		/// api/estrusdata/123/dryoff.
		/// </summary>
		public const string RegisterDryOff = "api/estrusdata/{0}/dryoff";

		public const string RegisterPregnancyControl = "api/estrusdata/{0}/pregnancycontrol";

		public const string RegisterInsemination = "api/estrusdata/{0}/insemination";

		public const string RegisterEstrus = "api/estrusdata/{0}/estrus";

		public const string EstrusMasterData = "api/estrusdata/{0}/masterdata";

		public const string DeleteEstrus = "api/estrusdata/{0}";

		public const string EstrusHistory = "api/estrusdata/{0}/estrushistory";

        public const string EstrusInfoCalendarData = "api/estrusdata/{0}/estruscalendar";

		public const string ZoCattleDetail = "api/BreedingData/animal/{0}/detail";

        public const string InseminationList = "api/BreedingData/animal/{0}/inseminations";

		public const string OffSprings = "api/BreedingData/animal/{0}/offsprings";

        public const string LabReportList = "api/BreedingData/husbandry/documents/labReport";

        public const string LabReportDocument = "api/BreedingData/husbandry/documents/labReport/{0}";

        /// <summary>
        /// SubmitTransponder and DeleteTransponder hold the same route string, so the two cannot be
        /// told apart by path alone.
        /// </summary>
        public const string SubmitTransponder = "api/BreedingData/animal/{0}/transponder";

        public const string DeleteTransponder = "api/BreedingData/animal/{0}/transponder";

        public const string HealthDataList = "api/BreedingData/animal/{0}/healthData";

        public const string SubmitDiagnosis = "api/BreedingData/animal/{eartagNumber}/diagnosis";

        public const string GetDiagnosis = "api/BreedingData/animal/{0}/diagnosis/{1}";

        public const string DeleteDiagnosis = "api/BreedingData/animal/{0}/diagnosis/{1}";

        /// <summary>
        /// Only {0} and {1} vary here, because both check flags are fixed to true in the template.
        /// </summary>
        public const string SwissGenZoFathers = "api/estrusdata/{0}/possiblefathersV2?birthDate={1}&checkBO=true&checkSG=true";

        /// <summary>
        /// This template has three placeholders: {0} fills the husbandries path segment, {1} the
        /// searchDate query value and {2} the ZoMember value.
        /// </summary>
        public const string HusbandryLivestockZoMemberV3 = "api/husbandries/{0}/livestockV3?searchDate={1}&ZoMember={2}";

        public const string ActionCalendarListV2 = "api/estrusdata/{0}/actioncalendarV2?updateEstrusData={1}";

        public const string EstrusHistoryV2 = "api/estrusdata/{0}/estrushistoryV2?zoMember={1}";

        public const string MatingQuality = "api/BreedingData/animal/{0}/MatingQuality?eartagNumberBull={1}";

        public const string HerdFertility = "api/estrusdata/{0}/herdfertility?cattleType={1}";
        #endregion

    }
}
