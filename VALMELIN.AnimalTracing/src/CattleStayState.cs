namespace VALMELIN.AnimalTracing
{
    /// <summary>
    /// Flag-style values: a single fault is a power of two, and combined states are sums of faults,
    /// e.g. 128 + 2 + 4 = 134. Only the sums declared here exist as named members, so an undeclared
    /// combination has no name.
    /// </summary>
    public enum CattleStayState
    {
        /// <summary>
        /// The state is not yet determined, because the calculation is not ready.
        /// </summary>
        NichtBerechnet = 0,

        /// <summary>
        /// Calculation done, no problem detected.
        /// </summary>
        OK = 1,

        /// <summary>
        /// Calculation done, overlaps one or more cattle stay. 
        /// </summary>
        Uberschneidung = 2,

        /// <summary>
        /// Calculation done, has no departure and is not last one in cattle journey.
        /// </summary>
        AbgangFehlt = 4,

        /// <summary>
        /// Calculation done, overlaps one or more cattle stay and has no departure and is not last one in cattle journey.
        /// </summary>
        UberschneidungAbgangFehlt = Uberschneidung + AbgangFehlt,

        /// <summary>
        /// Calculation done, has arrival behind definitive departure.
        /// </summary>
        ZugangNachEndgultigemAbgang = 8,

        /// <summary>
        /// Calculation done, has arrival behind definitive departure and is not last one in cattle journey.
        /// </summary>
        ZugangNachEndgultigemAbgangAbgangFehlt = ZugangNachEndgultigemAbgang + AbgangFehlt,

        /// <summary>
        /// Calculation done, arrival is wrongly labled as origin.
        /// </summary>
        HerkunftstierhaltungFalsch = 16,

        /// <summary>
        /// Calculation done, arrival is wrongly labled as origin. and overlaps one or more cattle stay
        /// </summary>
        HerkunftstierhaltungFalschUberschneidung = HerkunftstierhaltungFalsch + Uberschneidung,

        /// <summary>
        /// Calculation done, arrival is wrongly labled as origin. and has no departure and is not last one in cattle journey.
        /// </summary>
        HerkunftstierhaltungFalschAbgangFehlt = HerkunftstierhaltungFalsch + AbgangFehlt,

        /// <summary>
        /// Calculation done, arrival is wrongly labled as origin. and overlaps one or more cattle stay and has no departure and is not last one in cattle journey.
        /// </summary>
        HerkunftstierhaltungFalschUberschneidungAbgangFehlt = HerkunftstierhaltungFalsch + Uberschneidung + AbgangFehlt,

        /// <summary>
        /// Calculation done, first arrival is not marked as birth.
        /// </summary>
        GeburtFehlt = 32,

        /// <summary>
        /// Calculation done, first arrival is not marked as birth and has no departure and is not last one in cattle journey.
        /// </summary>
        GeburtFehltAbgangFehlt = GeburtFehlt + AbgangFehlt,

        /// <summary>
        /// Calculation done, no arrival but departure.
        /// </summary>
        AufenthaltFehlt = 64,

        /// <summary>
        /// Calculation done, no arrival but departure and has no departure and is not last one in cattle journey.
        /// </summary>
        AufenthaltFehltAbgangFehlt = AufenthaltFehlt + AbgangFehlt,

        /// <summary>
        /// Calculation done, departing in origin arrived from export 
        /// </summary>
        VorImportMussExportStehen = 128,

        /// <summary>
        /// Calculation done, departing in origin arrived from export and has overlap
        /// </summary>
        VorImportMussExportStehenUberschneidung = VorImportMussExportStehen + Uberschneidung,

        /// <summary>
        /// 132: departure in origin arrived from export (128) plus missing departure (4); not last
        /// in the journey.
        /// </summary>
        VorImportMussExportStehenAbgangFehlt = VorImportMussExportStehen + AbgangFehlt,

        /// <summary>
        /// 134: departure in origin arrived from export, overlap, and missing departure.
        /// </summary>
        VorImportMussExportStehenUberschneidungAbgangFehlt = VorImportMussExportStehen + Uberschneidung + AbgangFehlt,

        /// <summary>
        /// 256: calculation done, an export is not followed by an import.
        /// </summary>
        AufExportMussImportFolgen = 256,

        /// <summary>
        /// 258: export not followed by import, with overlap.
        /// </summary>
        AufExportMussImportFolgenUberschneidung = AufExportMussImportFolgen + Uberschneidung,

        /// <summary>
        /// 260: export not followed by import, with missing departure.
        /// </summary>
        AufExportMussImportFolgenAbgangFehlt = AufExportMussImportFolgen + AbgangFehlt,

        /// <summary>
        /// 262: export not followed by import, overlap and missing departure.
        /// </summary>
        AufExportMussImportFolgenUberschneidungAbgangFehlt = AufExportMussImportFolgen + Uberschneidung + AbgangFehlt,

        /// <summary>
        /// 512: calculation done, birth is not the first entry of the journey.
        /// </summary>
        GeburtNichtAmAnfang = 512,

        /// <summary>
        /// 516: birth not at the start, plus missing departure; not last in the journey.
        /// </summary>
        GeburtNichtAmAnfangAbgangFehlt = GeburtNichtAmAnfang + AbgangFehlt,

        /// <summary>
        /// Calculation done, gap or overlap between arrival and departure
        /// </summary>
        Lucke = 1024,

        /// <summary>
        /// Calculation done, gap or overlap between arrival and departure and is not last one in cattle journey.
        /// </summary>
        LuckeAbgangFehlt = Lucke + AbgangFehlt,
    }
}
