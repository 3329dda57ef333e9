namespace VALMELIN.Localizations
{
	using System.CodeDom.Compiler;
	using System.Resources;
	using System.Runtime.CompilerServices;

	public partial class Localized
	{
		public static string msgValueMustBeInt => ResourceManager.GetString("msgValueMustBeInt", resourceCulture);

		public static string btnAldeRoAppLinks => ResourceManager.GetString("btnAldeRoAppLinks", resourceCulture);

		public static string btnUserProfiles => ResourceManager.GetString("btnUserProfiles", resourceCulture);

		public static string lblSettings => ResourceManager.GetString("lblSettings", resourceCulture);

		public static string titleAbfragen => ResourceManager.GetString("titleAbfragen", resourceCulture);

		public static string titleMeldungen => ResourceManager.GetString("titleMeldungen", resourceCulture);

		public static string titleStatus => ResourceManager.GetString("titleStatus", resourceCulture);

		public static string EarTagAlreadyOrdered => ResourceManager.GetString("EarTagAlreadyOrdered", resourceCulture);

		public static string lblCheckOut => ResourceManager.GetString("lblCheckOut", resourceCulture);

		public static string lblBarcodeFlash => ResourceManager.GetString("lblBarcodeFlash", resourceCulture);

		public static string lblBarcodeTopText => ResourceManager.GetString("lblBarcodeTopText", resourceCulture);

		public static string lblSortSelection => ResourceManager.GetString("lblSortSelection", resourceCulture);

		public static string titleSortSelectionPickerHead => ResourceManager.GetString("titleSortSelectionPickerHead", resourceCulture);

		public static string switchOn => ResourceManager.GetString("switchOn", resourceCulture);

		public static string switchOff => ResourceManager.GetString("switchOff", resourceCulture);

		public static string msgRequestTimedOut => ResourceManager.GetString("msgRequestTimedOut", resourceCulture);

		public static string CattleBreedingOrganisation42 => ResourceManager.GetString("CattleBreedingOrganisation42", resourceCulture);

		public static string btnSystemLog => ResourceManager.GetString("btnSystemLog", resourceCulture);

		public static string valnvalidVALMELINNumber => ResourceManager.GetString("valnvalidVALMELINNumber", resourceCulture);

		public static string CattleRace97 => ResourceManager.GetString("CattleRace97", resourceCulture);

		public static string CattleRace98 => ResourceManager.GetString("CattleRace98", resourceCulture);

		public static string CattleRaceColor980000 => ResourceManager.GetString("CattleRaceColor980000", resourceCulture);

		public static string CattleRaceColor980001 => ResourceManager.GetString("CattleRaceColor980001", resourceCulture);

		public static string CattleRaceColor980002 => ResourceManager.GetString("CattleRaceColor980002", resourceCulture);

		public static string CattleRaceColor980003 => ResourceManager.GetString("CattleRaceColor980003", resourceCulture);

		public static string CattleRaceColor980004 => ResourceManager.GetString("CattleRaceColor980004", resourceCulture);

		public static string CattleRaceColor980005 => ResourceManager.GetString("CattleRaceColor980005", resourceCulture);

		public static string CattleRaceColor980006 => ResourceManager.GetString("CattleRaceColor980006", resourceCulture);

		public static string CattleRaceColor980007 => ResourceManager.GetString("CattleRaceColor980007", resourceCulture);

		public static string CattleRaceColor980008 => ResourceManager.GetString("CattleRaceColor980008", resourceCulture);

		public static string CattleRaceColor980009 => ResourceManager.GetString("CattleRaceColor980009", resourceCulture);

		public static string CattleRaceColor980010 => ResourceManager.GetString("CattleRaceColor980010", resourceCulture);

		public static string CattleRaceColor980011 => ResourceManager.GetString("CattleRaceColor980011", resourceCulture);

		public static string CattleRaceColor980012 => ResourceManager.GetString("CattleRaceColor980012", resourceCulture);

		public static string CattleRaceColor980013 => ResourceManager.GetString("CattleRaceColor980013", resourceCulture);

		public static string CattleRaceColor980014 => ResourceManager.GetString("CattleRaceColor980014", resourceCulture);

		public static string CattleRaceColor980015 => ResourceManager.GetString("CattleRaceColor980015", resourceCulture);

		public static string CattleRaceColor980016 => ResourceManager.GetString("CattleRaceColor980016", resourceCulture);

		public static string CattleRaceColor980017 => ResourceManager.GetString("CattleRaceColor980017", resourceCulture);

		public static string CattleRaceColor980099 => ResourceManager.GetString("CattleRaceColor980099", resourceCulture);

		public static string CattleRaceColor970010 => ResourceManager.GetString("CattleRaceColor970010", resourceCulture);

		public static string CattleRaceColor970011 => ResourceManager.GetString("CattleRaceColor970011", resourceCulture);

		public static string CattleRaceColor970012 => ResourceManager.GetString("CattleRaceColor970012", resourceCulture);

		public static string CattleRace101 => ResourceManager.GetString("CattleRace101", resourceCulture);

		public static string CattleRaceColor1010000 => ResourceManager.GetString("CattleRaceColor1010000", resourceCulture);

		public static string CattleRaceColor1010001 => ResourceManager.GetString("CattleRaceColor1010001", resourceCulture);

		public static string CattleRaceColor1010002 => ResourceManager.GetString("CattleRaceColor1010002", resourceCulture);

		public static string CattleRaceColor1010003 => ResourceManager.GetString("CattleRaceColor1010003", resourceCulture);

		public static string CattleRaceColor1010004 => ResourceManager.GetString("CattleRaceColor1010004", resourceCulture);

		public static string CattleRaceColor1010005 => ResourceManager.GetString("CattleRaceColor1010005", resourceCulture);

		public static string CattleRaceColor1010006 => ResourceManager.GetString("CattleRaceColor1010006", resourceCulture);

		public static string CattleRaceColor1010007 => ResourceManager.GetString("CattleRaceColor1010007", resourceCulture);

		public static string CattleRaceColor1010008 => ResourceManager.GetString("CattleRaceColor1010008", resourceCulture);

		public static string CattleRaceColor1010009 => ResourceManager.GetString("CattleRaceColor1010009", resourceCulture);

		public static string CattleRaceColor1010010 => ResourceManager.GetString("CattleRaceColor1010010", resourceCulture);

		public static string CattleRaceColor1010011 => ResourceManager.GetString("CattleRaceColor1010011", resourceCulture);

		public static string CattleRaceColor1010012 => ResourceManager.GetString("CattleRaceColor1010012", resourceCulture);

		public static string CattleRaceColor1010013 => ResourceManager.GetString("CattleRaceColor1010013", resourceCulture);

		public static string CattleRaceColor1010014 => ResourceManager.GetString("CattleRaceColor1010014", resourceCulture);

		public static string CattleRaceColor1010015 => ResourceManager.GetString("CattleRaceColor1010015", resourceCulture);

		public static string CattleRaceColor1010016 => ResourceManager.GetString("CattleRaceColor1010016", resourceCulture);

		public static string CattleRaceColor1010017 => ResourceManager.GetString("CattleRaceColor1010017", resourceCulture);

		public static string CattleRaceColor1010099 => ResourceManager.GetString("CattleRaceColor1010099", resourceCulture);

		public static string CattleRace102 => ResourceManager.GetString("CattleRace102", resourceCulture);

		public static string CattleRaceColor1020000 => ResourceManager.GetString("CattleRaceColor1020000", resourceCulture);

		public static string CattleRaceColor1020001 => ResourceManager.GetString("CattleRaceColor1020001", resourceCulture);

		public static string CattleRaceColor1020002 => ResourceManager.GetString("CattleRaceColor1020002", resourceCulture);

		public static string CattleRaceColor1020003 => ResourceManager.GetString("CattleRaceColor1020003", resourceCulture);

		public static string CattleRaceColor1020004 => ResourceManager.GetString("CattleRaceColor1020004", resourceCulture);

		public static string CattleRaceColor1020005 => ResourceManager.GetString("CattleRaceColor1020005", resourceCulture);

		public static string CattleRaceColor1020006 => ResourceManager.GetString("CattleRaceColor1020006", resourceCulture);

		public static string CattleRaceColor1020007 => ResourceManager.GetString("CattleRaceColor1020007", resourceCulture);

		public static string CattleRaceColor1020008 => ResourceManager.GetString("CattleRaceColor1020008", resourceCulture);

		public static string CattleRaceColor1020009 => ResourceManager.GetString("CattleRaceColor1020009", resourceCulture);

		public static string CattleRaceColor1020010 => ResourceManager.GetString("CattleRaceColor1020010", resourceCulture);

		public static string CattleRaceColor1020011 => ResourceManager.GetString("CattleRaceColor1020011", resourceCulture);

		public static string CattleRaceColor1020012 => ResourceManager.GetString("CattleRaceColor1020012", resourceCulture);

		public static string CattleRaceColor1020013 => ResourceManager.GetString("CattleRaceColor1020013", resourceCulture);

		public static string CattleRaceColor1020014 => ResourceManager.GetString("CattleRaceColor1020014", resourceCulture);

		public static string CattleRaceColor1020015 => ResourceManager.GetString("CattleRaceColor1020015", resourceCulture);

		public static string CattleRaceColor1020016 => ResourceManager.GetString("CattleRaceColor1020016", resourceCulture);

		public static string CattleRaceColor1020017 => ResourceManager.GetString("CattleRaceColor1020017", resourceCulture);

		public static string CattleRaceColor1020099 => ResourceManager.GetString("CattleRaceColor1020099", resourceCulture);

		public static string lblTopText => ResourceManager.GetString("lblTopText", resourceCulture);

		public static string titleBarcodeSetup => ResourceManager.GetString("titleBarcodeSetup", resourceCulture);

		public static string lblBottomText => ResourceManager.GetString("lblBottomText", resourceCulture);

		public static string lblFlashlightText => ResourceManager.GetString("lblFlashlightText", resourceCulture);

		public static string lblInitialDelayBeforeAnalyzingFrames => ResourceManager.GetString("lblInitialDelayBeforeAnalyzingFrames", resourceCulture);

		public static string lblDelayBetweenAnalyzingFrames => ResourceManager.GetString("lblDelayBetweenAnalyzingFrames", resourceCulture);

		public static string btnResetToDefault => ResourceManager.GetString("btnResetToDefault", resourceCulture);

		public static string lblWaitForScan => ResourceManager.GetString("lblWaitForScan", resourceCulture);

		public static string lblDeceasedDate => ResourceManager.GetString("lblDeceasedDate", resourceCulture);

		public static string btnDeceasedNotification => ResourceManager.GetString("btnDeceasedNotification", resourceCulture);

		public static string titleDeceasedNotification => ResourceManager.GetString("titleDeceasedNotification", resourceCulture);

		public static string btnDeathBirthNotification => ResourceManager.GetString("btnDeathBirthNotification", resourceCulture);

		public static string lblTimeOfDeath => ResourceManager.GetString("lblTimeOfDeath", resourceCulture);

		public static string TimeOfDeathText01 => ResourceManager.GetString("TimeOfDeathText01", resourceCulture);

		public static string TimeOfDeathText02 => ResourceManager.GetString("TimeOfDeathText02", resourceCulture);

		public static string TimeOfDeathText03 => ResourceManager.GetString("TimeOfDeathText03", resourceCulture);

		public static string TimeOfDeathText04 => ResourceManager.GetString("TimeOfDeathText04", resourceCulture);

		public static string titleTimeOfBirthPickerHead => ResourceManager.GetString("titleTimeOfBirthPickerHead", resourceCulture);

		public static string titleDeathBirthNotification => ResourceManager.GetString("titleDeathBirthNotification", resourceCulture);

		public static string lblScanSettingsVibrate => ResourceManager.GetString("lblScanSettingsVibrate", resourceCulture);

		public static string lblAll => ResourceManager.GetString("lblAll", resourceCulture);

		public static string lblMalformation => ResourceManager.GetString("lblMalformation", resourceCulture);

		public static string CattleRace60 => ResourceManager.GetString("CattleRace60", resourceCulture);

		public static string CattleRace70 => ResourceManager.GetString("CattleRace70", resourceCulture);

		public static string CattleRaceBS => ResourceManager.GetString("CattleRaceBS", resourceCulture);

		public static string CattleRaceLAK => ResourceManager.GetString("CattleRaceLAK", resourceCulture);

		public static string CattleRace103 => ResourceManager.GetString("CattleRace103", resourceCulture);

		public static string CattleRaceMRY => ResourceManager.GetString("CattleRaceMRY", resourceCulture);

		public static string CattleRaceOEV => ResourceManager.GetString("CattleRaceOEV", resourceCulture);

		public static string CattleRaceRF => ResourceManager.GetString("CattleRaceRF", resourceCulture);

		public static string CattleRaceRGS => ResourceManager.GetString("CattleRaceRGS", resourceCulture);

		public static string CattleRaceROB => ResourceManager.GetString("CattleRaceROB", resourceCulture);

		public static string CattleRaceUF => ResourceManager.GetString("CattleRaceUF", resourceCulture);

		public static string CattleRaceUM => ResourceManager.GetString("CattleRaceUM", resourceCulture);

		public static string CattleRaceVPN => ResourceManager.GetString("CattleRaceVPN", resourceCulture);

		public static string CattleRaceVPR => ResourceManager.GetString("CattleRaceVPR", resourceCulture);

		public static string CattleRaceColor15 => ResourceManager.GetString("CattleRaceColor15", resourceCulture);

		public static string CattleRaceColor16 => ResourceManager.GetString("CattleRaceColor16", resourceCulture);

		public static string CattleRaceColor17 => ResourceManager.GetString("CattleRaceColor17", resourceCulture);

		public static string CattleRaceColor10017 => ResourceManager.GetString("CattleRaceColor10017", resourceCulture);

		public static string CattleRaceColor20015 => ResourceManager.GetString("CattleRaceColor20015", resourceCulture);

		public static string CattleRaceColor20016 => ResourceManager.GetString("CattleRaceColor20016", resourceCulture);

		public static string CattleRaceColor20017 => ResourceManager.GetString("CattleRaceColor20017", resourceCulture);

		public static string CattleRaceColor30015 => ResourceManager.GetString("CattleRaceColor30015", resourceCulture);

		public static string CattleRaceColor30016 => ResourceManager.GetString("CattleRaceColor30016", resourceCulture);

		public static string CattleRaceColor30017 => ResourceManager.GetString("CattleRaceColor30017", resourceCulture);

		public static string CattleRaceColor40015 => ResourceManager.GetString("CattleRaceColor40015", resourceCulture);

		public static string CattleRaceColor40016 => ResourceManager.GetString("CattleRaceColor40016", resourceCulture);

		public static string CattleRaceColor40017 => ResourceManager.GetString("CattleRaceColor40017", resourceCulture);

		public static string CattleRaceColor50015 => ResourceManager.GetString("CattleRaceColor50015", resourceCulture);

		public static string CattleRaceColor50016 => ResourceManager.GetString("CattleRaceColor50016", resourceCulture);

		public static string CattleRaceColor50017 => ResourceManager.GetString("CattleRaceColor50017", resourceCulture);

		public static string CattleRaceColor60015 => ResourceManager.GetString("CattleRaceColor60015", resourceCulture);

		public static string CattleRaceColor60016 => ResourceManager.GetString("CattleRaceColor60016", resourceCulture);

		public static string CattleRaceColor60017 => ResourceManager.GetString("CattleRaceColor60017", resourceCulture);

		public static string CattleRaceColor70015 => ResourceManager.GetString("CattleRaceColor70015", resourceCulture);

		public static string CattleRaceColor70016 => ResourceManager.GetString("CattleRaceColor70016", resourceCulture);

		public static string CattleRaceColor70017 => ResourceManager.GetString("CattleRaceColor70017", resourceCulture);

		public static string CattleRaceColor140015 => ResourceManager.GetString("CattleRaceColor140015", resourceCulture);

		public static string CattleRaceColor140016 => ResourceManager.GetString("CattleRaceColor140016", resourceCulture);

		public static string CattleRaceColor140017 => ResourceManager.GetString("CattleRaceColor140017", resourceCulture);

		public static string CattleRaceColor210015 => ResourceManager.GetString("CattleRaceColor210015", resourceCulture);

		public static string CattleRaceColor210016 => ResourceManager.GetString("CattleRaceColor210016", resourceCulture);

		public static string CattleRaceColor210017 => ResourceManager.GetString("CattleRaceColor210017", resourceCulture);

		public static string CattleRaceColor220015 => ResourceManager.GetString("CattleRaceColor220015", resourceCulture);

		public static string CattleRaceColor220016 => ResourceManager.GetString("CattleRaceColor220016", resourceCulture);

		public static string CattleRaceColor220017 => ResourceManager.GetString("CattleRaceColor220017", resourceCulture);

		public static string CattleRaceColor230015 => ResourceManager.GetString("CattleRaceColor230015", resourceCulture);

		public static string CattleRaceColor230016 => ResourceManager.GetString("CattleRaceColor230016", resourceCulture);

		public static string CattleRaceColor230017 => ResourceManager.GetString("CattleRaceColor230017", resourceCulture);

		public static string CattleRaceColor240015 => ResourceManager.GetString("CattleRaceColor240015", resourceCulture);

		public static string CattleRaceColor240016 => ResourceManager.GetString("CattleRaceColor240016", resourceCulture);

		public static string CattleRaceColor240017 => ResourceManager.GetString("CattleRaceColor240017", resourceCulture);

		public static string CattleRaceColor250015 => ResourceManager.GetString("CattleRaceColor250015", resourceCulture);

		public static string CattleRaceColor250016 => ResourceManager.GetString("CattleRaceColor250016", resourceCulture);

		public static string CattleRaceColor250017 => ResourceManager.GetString("CattleRaceColor250017", resourceCulture);

		public static string CattleRaceColor260015 => ResourceManager.GetString("CattleRaceColor260015", resourceCulture);

		public static string CattleRaceColor260016 => ResourceManager.GetString("CattleRaceColor260016", resourceCulture);

		public static string CattleRaceColor260017 => ResourceManager.GetString("CattleRaceColor260017", resourceCulture);

		public static string CattleRaceColor270015 => ResourceManager.GetString("CattleRaceColor270015", resourceCulture);

		public static string CattleRaceColor270016 => ResourceManager.GetString("CattleRaceColor270016", resourceCulture);

		public static string CattleRaceColor270017 => ResourceManager.GetString("CattleRaceColor270017", resourceCulture);

		public static string CattleRaceColor280015 => ResourceManager.GetString("CattleRaceColor280015", resourceCulture);

		public static string CattleRaceColor280016 => ResourceManager.GetString("CattleRaceColor280016", resourceCulture);

		public static string CattleRaceColor280017 => ResourceManager.GetString("CattleRaceColor280017", resourceCulture);

		public static string CattleRaceColor290015 => ResourceManager.GetString("CattleRaceColor290015", resourceCulture);

		public static string CattleRaceColor290016 => ResourceManager.GetString("CattleRaceColor290016", resourceCulture);

		public static string CattleRaceColor290017 => ResourceManager.GetString("CattleRaceColor290017", resourceCulture);

		public static string CattleRaceColor310015 => ResourceManager.GetString("CattleRaceColor310015", resourceCulture);

		public static string CattleRaceColor310016 => ResourceManager.GetString("CattleRaceColor310016", resourceCulture);

		public static string CattleRaceColor310017 => ResourceManager.GetString("CattleRaceColor310017", resourceCulture);

		public static string CattleRaceColor320015 => ResourceManager.GetString("CattleRaceColor320015", resourceCulture);

		public static string CattleRaceColor320016 => ResourceManager.GetString("CattleRaceColor320016", resourceCulture);

		public static string CattleRaceColor320017 => ResourceManager.GetString("CattleRaceColor320017", resourceCulture);

		public static string CattleRaceColor330015 => ResourceManager.GetString("CattleRaceColor330015", resourceCulture);

		public static string CattleRaceColor330016 => ResourceManager.GetString("CattleRaceColor330016", resourceCulture);

		public static string CattleRaceColor330017 => ResourceManager.GetString("CattleRaceColor330017", resourceCulture);

		public static string CattleRaceColor340015 => ResourceManager.GetString("CattleRaceColor340015", resourceCulture);

		public static string CattleRaceColor340016 => ResourceManager.GetString("CattleRaceColor340016", resourceCulture);

		public static string CattleRaceColor340017 => ResourceManager.GetString("CattleRaceColor340017", resourceCulture);

		public static string CattleRaceColor350015 => ResourceManager.GetString("CattleRaceColor350015", resourceCulture);

		public static string CattleRaceColor350016 => ResourceManager.GetString("CattleRaceColor350016", resourceCulture);

		public static string CattleRaceColor350017 => ResourceManager.GetString("CattleRaceColor350017", resourceCulture);

		public static string CattleRaceColor420015 => ResourceManager.GetString("CattleRaceColor420015", resourceCulture);

		public static string CattleRaceColor420016 => ResourceManager.GetString("CattleRaceColor420016", resourceCulture);

		public static string CattleRaceColor420017 => ResourceManager.GetString("CattleRaceColor420017", resourceCulture);

		public static string CattleRaceColor430015 => ResourceManager.GetString("CattleRaceColor430015", resourceCulture);

		public static string CattleRaceColor430016 => ResourceManager.GetString("CattleRaceColor430016", resourceCulture);

		public static string CattleRaceColor430017 => ResourceManager.GetString("CattleRaceColor430017", resourceCulture);

		public static string CattleRaceColor450015 => ResourceManager.GetString("CattleRaceColor450015", resourceCulture);

		public static string CattleRaceColor450016 => ResourceManager.GetString("CattleRaceColor450016", resourceCulture);

		public static string CattleRaceColor450017 => ResourceManager.GetString("CattleRaceColor450017", resourceCulture);

		public static string CattleRaceColor470017 => ResourceManager.GetString("CattleRaceColor470017", resourceCulture);

		public static string CattleRaceColor480015 => ResourceManager.GetString("CattleRaceColor480015", resourceCulture);

		public static string CattleRaceColor480016 => ResourceManager.GetString("CattleRaceColor480016", resourceCulture);

		public static string CattleRaceColor480017 => ResourceManager.GetString("CattleRaceColor480017", resourceCulture);

		public static string CattleRaceColor490015 => ResourceManager.GetString("CattleRaceColor490015", resourceCulture);

		public static string CattleRaceColor490016 => ResourceManager.GetString("CattleRaceColor490016", resourceCulture);

		public static string CattleRaceColor490017 => ResourceManager.GetString("CattleRaceColor490017", resourceCulture);

		public static string CattleRaceColor500015 => ResourceManager.GetString("CattleRaceColor500015", resourceCulture);

		public static string CattleRaceColor500016 => ResourceManager.GetString("CattleRaceColor500016", resourceCulture);

		public static string CattleRaceColor500017 => ResourceManager.GetString("CattleRaceColor500017", resourceCulture);

		public static string CattleRaceColor510015 => ResourceManager.GetString("CattleRaceColor510015", resourceCulture);

		public static string CattleRaceColor510016 => ResourceManager.GetString("CattleRaceColor510016", resourceCulture);

		public static string CattleRaceColor520015 => ResourceManager.GetString("CattleRaceColor520015", resourceCulture);

		public static string CattleRaceColor520016 => ResourceManager.GetString("CattleRaceColor520016", resourceCulture);

		public static string CattleRaceColor520017 => ResourceManager.GetString("CattleRaceColor520017", resourceCulture);

		public static string CattleRaceColor530015 => ResourceManager.GetString("CattleRaceColor530015", resourceCulture);

		public static string CattleRaceColor530016 => ResourceManager.GetString("CattleRaceColor530016", resourceCulture);

		public static string CattleRaceColor530017 => ResourceManager.GetString("CattleRaceColor530017", resourceCulture);

		public static string CattleRaceColor540015 => ResourceManager.GetString("CattleRaceColor540015", resourceCulture);

		public static string CattleRaceColor540016 => ResourceManager.GetString("CattleRaceColor540016", resourceCulture);

		public static string CattleRaceColor540017 => ResourceManager.GetString("CattleRaceColor540017", resourceCulture);

		public static string CattleRaceColor550015 => ResourceManager.GetString("CattleRaceColor550015", resourceCulture);

		public static string CattleRaceColor550016 => ResourceManager.GetString("CattleRaceColor550016", resourceCulture);

		public static string CattleRaceColor550017 => ResourceManager.GetString("CattleRaceColor550017", resourceCulture);

		public static string CattleRaceColor560015 => ResourceManager.GetString("CattleRaceColor560015", resourceCulture);

		public static string CattleRaceColor560016 => ResourceManager.GetString("CattleRaceColor560016", resourceCulture);

		public static string CattleRaceColor560017 => ResourceManager.GetString("CattleRaceColor560017", resourceCulture);

		public static string CattleRaceColor570015 => ResourceManager.GetString("CattleRaceColor570015", resourceCulture);

		public static string CattleRaceColor570016 => ResourceManager.GetString("CattleRaceColor570016", resourceCulture);
	}
}
