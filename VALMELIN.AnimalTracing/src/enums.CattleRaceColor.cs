/*
 * Gives every pairing of a cattle breed block and a coat colour one fixed integer, so a single
 * value carries both facts. Each value is a block number times 10000 plus a colour slot. Slots run
 * from 0 Grau to 17 Schwarzbraun, with 99 for Unbekannt, and a slot holds the same colour name in
 * every block that defines it. German and English colour names such as Rot and Red sit in separate
 * slots and so are separate values. Blocks do not all define the same slots, and the blocks are
 * not declared in strictly ascending order.
 */
namespace VALMELIN.AnimalTracing
{
    /// <summary>
    /// Tierart-Rasse-Farbe-Kombinationen
    /// </summary>
    public enum CattleRaceColor
    {
        #region Kreuzung

        /// <summary>
        /// The Kreuzung block is block 0, so its values equal their colour slots. KreuzungGrau is
        /// 0, which makes it the value of default(CattleRaceColor) and of any field of this type
        /// that was never assigned.
        /// </summary>
        KreuzungGrau = 0,
        /// <summary>
        /// Slot 1 is the German Weiss. Slot 7 is the English White, a separate member. Code that
        /// compares colours must treat 1 and 7 as different values, for example 0 + 1 versus 0 + 7
        /// here.
        /// </summary>
        KreuzungWeiss = 1,
        KreuzungGelb = 2,
        /// <summary>
        /// Slot 3 Dun and slots 4 to 6 have no German twin in the slot table. Each block that
        /// defines them uses the same numbers, so Dun is always value % 10000 == 3.
        /// </summary>
        KreuzungDun = 3,
        KreuzungBelted = 4,
        KreuzungBrindle = 5,
        KreuzungRiggit = 6,
        /// <summary>
        /// Slot 7 White here is 7. In Holstein the same slot is 10007, found by adding the block
        /// offset 10000 to the slot.
        /// </summary>
        KreuzungWhite = 7,
        KreuzungBlack = 8,
        KreuzungYellow = 9,
        /// <summary>
        /// Slots 10 to 14 pair up names across languages: Rot is 11 and Red is 14, Schwarz is 12
        /// and Black is 8. No two members in the enum share a value, so Enum.GetName returns
        /// exactly one name for each defined number.
        /// </summary>
        KreuzungBraun = 10,
        KreuzungRot = 11,
        KreuzungSchwarz = 12,
        KreuzungFalb = 13,
        KreuzungRed = 14,
        /// <summary>
        /// Slots 15 and 16 are defined only in the Kreuzung, Holstein, Galloway,
        /// Murnau-Werdenfelser, Andere, Zwergzebu, Pustertaler Sprinzen, Bordelaise, Low-line and
        /// Welsh Black blocks. In other blocks, such as Jersey, 30015 is not a member and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        KreuzungBlackBelted = 15,
        KreuzungRedBelted = 16,
        /// <summary>
        /// Slot 17 Schwarzbraun is defined here and in Kiwicross, Andere, Zwergzebu, Pustertaler
        /// Sprinzen, Bordelaise, Low-line and Welsh Black. No block uses a slot between 18 and 98.
        /// </summary>
        KreuzungSchwarzbraun = 17,
        /// <summary>
        /// The unknown colour takes slot 99, not the next free slot, so it stays at the same offset
        /// in every block that has it. Here the value is just 99; in Holstein it is 10099.
        /// </summary>
        KreuzungUnbekannt = 99,
        #endregion

        #region Holstein

        /// <summary>
        /// Holstein is block 1, so each member is 10000 plus its colour slot. For example,
        /// HolsteinRot = 1 × 10000 + 11 = 10011.
        /// </summary>
        HolsteinGrau = 10000,
        HolsteinWeiss = 10001,
        HolsteinGelb = 10002,
        HolsteinDun = 10003,
        HolsteinBelted = 10004,
        HolsteinBrindle = 10005,
        HolsteinRiggit = 10006,
        HolsteinWhite = 10007,
        HolsteinBlack = 10008,
        HolsteinYellow = 10009,
        HolsteinBraun = 10010,
        HolsteinRot = 10011,
        HolsteinSchwarz = 10012,
        HolsteinFalb = 10013,
        HolsteinRed = 10014,
        /// <summary>
        /// Holstein defines the belted slots 15 and 16 as 10015 and 10016 but has no slot 17, so
        /// 10017 is undefined.
        /// </summary>
        HolsteinBlackBelted = 10015,
        HolsteinRedBelted = 10016,
        /// <summary>
        /// Every block from Holstein onward that defines Unbekannt places it at block × 10000 + 99.
        /// Here that is 10099, leaving 10017 to 10098 unused.
        /// </summary>
        HolsteinUnbekannt = 10099,
        #endregion

        #region Rotfleckvieh

        /// <summary>
        /// Rotfleckvieh is block 2 and defines slots 0 to 14 plus 99. That set recurs in most later
        /// blocks, so 20015, 20016 and 20017 are not members here.
        /// </summary>
        RotfleckviehGrau = 20000,
        RotfleckviehWeiss = 20001,
        RotfleckviehGelb = 20002,
        RotfleckviehDun = 20003,
        RotfleckviehBelted = 20004,
        RotfleckviehBrindle = 20005,
        RotfleckviehRiggit = 20006,
        RotfleckviehWhite = 20007,
        RotfleckviehBlack = 20008,
        RotfleckviehYellow = 20009,
        RotfleckviehBraun = 20010,
        RotfleckviehRot = 20011,
        RotfleckviehSchwarz = 20012,
        RotfleckviehFalb = 20013,
        RotfleckviehRed = 20014,
        /// <summary>
        /// A value is mapped back to its block with integer division, 20099 / 10000 = 2, and to its
        /// colour with the remainder, 20099 % 10000 = 99.
        /// </summary>
        RotfleckviehUnbekannt = 20099,
        #endregion

        #region Jersey

        /// <summary>
        /// Jersey is block 3. To take one case, 30011 / 10000 = 3 gives the block and 30011 % 10000
        /// = 11 gives slot Rot.
        /// </summary>
        JerseyGrau = 30000,
        JerseyWeiss = 30001,
        JerseyGelb = 30002,
        JerseyDun = 30003,
        JerseyBelted = 30004,
        JerseyBrindle = 30005,
        JerseyRiggit = 30006,
        JerseyWhite = 30007,
        JerseyBlack = 30008,
        JerseyYellow = 30009,
        JerseyBraun = 30010,
        JerseyRot = 30011,
        /// <summary>
        /// JerseySchwarz is 30012 and JerseyBlack is 30008. The two names are four apart in value
        /// because slots 8 and 12 are independent.
        /// </summary>
        JerseySchwarz = 30012,
        JerseyFalb = 30013,
        JerseyRed = 30014,
        JerseyUnbekannt = 30099,
        #endregion

        #region Braunvieh

        /// <summary>
        /// Braunvieh is block 4 and Original Braunvieh is block 6. The same colour in the two
        /// blocks differs by exactly 20000, as with 40010 and 60010 for Braun.
        /// </summary>
        BraunviehGrau = 40000,
        BraunviehWeiss = 40001,
        BraunviehGelb = 40002,
        BraunviehDun = 40003,
        BraunviehBelted = 40004,
        BraunviehBrindle = 40005,
        BraunviehRiggit = 40006,
        BraunviehWhite = 40007,
        BraunviehBlack = 40008,
        BraunviehYellow = 40009,
        /// <summary>
        /// BraunviehBraun joins the block name and the colour name Braun. It is still an ordinary
        /// slot 10 member, 4 × 10000 + 10 = 40010.
        /// </summary>
        BraunviehBraun = 40010,
        BraunviehRot = 40011,
        BraunviehSchwarz = 40012,
        BraunviehFalb = 40013,
        BraunviehRed = 40014,
        BraunviehUnbekannt = 40099,
        #endregion

        #region Angler

        /// <summary>
        /// Angler is block 5 and has the common slot set 0 to 14 plus 99. AnglerUnbekannt is
        /// therefore 50099.
        /// </summary>
        AnglerGrau = 50000,
        AnglerWeiss = 50001,
        AnglerGelb = 50002,
        AnglerDun = 50003,
        AnglerBelted = 50004,
        AnglerBrindle = 50005,
        AnglerRiggit = 50006,
        AnglerWhite = 50007,
        AnglerBlack = 50008,
        AnglerYellow = 50009,
        AnglerBraun = 50010,
        AnglerRot = 50011,
        AnglerSchwarz = 50012,
        AnglerFalb = 50013,
        AnglerRed = 50014,
        AnglerUnbekannt = 50099,
        #endregion

        #region Original Braunvieh

        /// <summary>
        /// Original Braunvieh is block 6, a block of its own, not a subset of Braunvieh. Its values
        /// run from 60000 to 60099.
        /// </summary>
        OriginalBraunviehGrau = 60000,
        OriginalBraunviehWeiss = 60001,
        OriginalBraunviehGelb = 60002,
        OriginalBraunviehDun = 60003,
        OriginalBraunviehBelted = 60004,
        OriginalBraunviehBrindle = 60005,
        OriginalBraunviehRiggit = 60006,
        OriginalBraunviehWhite = 60007,
        OriginalBraunviehBlack = 60008,
        OriginalBraunviehYellow = 60009,
        OriginalBraunviehBraun = 60010,
        OriginalBraunviehRot = 60011,
        OriginalBraunviehSchwarz = 60012,
        OriginalBraunviehFalb = 60013,
        OriginalBraunviehRed = 60014,
        OriginalBraunviehUnbekannt = 60099,
        #endregion

        #region Red-Holstein

        /// <summary>
        /// Red-Holstein is block 7, separate from Holstein's block 1. RedHolsteinRed is 70014,
        /// while the Holstein member for the same slot is 10014.
        /// </summary>
        RedHolsteinGrau = 70000,
        RedHolsteinWeiss = 70001,
        RedHolsteinGelb = 70002,
        RedHolsteinDun = 70003,
        RedHolsteinBelted = 70004,
        RedHolsteinBrindle = 70005,
        RedHolsteinRiggit = 70006,
        RedHolsteinWhite = 70007,
        RedHolsteinBlack = 70008,
        RedHolsteinYellow = 70009,
        RedHolsteinBraun = 70010,
        RedHolsteinRot = 70011,
        RedHolsteinSchwarz = 70012,
        RedHolsteinFalb = 70013,
        /// <summary>
        /// RedHolsteinRed is 70014 and RedHolsteinRot is 70011. A block name that contains a colour
        /// word does not change the slot layout.
        /// </summary>
        RedHolsteinRed = 70014,
        RedHolsteinUnbekannt = 70099,
        #endregion

        #region Hinterwälder

        /// <summary>
        /// The block numbers jump from 7 to 14 here, so no member lies between 70099 and 140000.
        /// The identifiers spell this block with "ae".
        /// </summary>
        HinterwaelderGrau = 140000,
        HinterwaelderWeiss = 140001,
        HinterwaelderGelb = 140002,
        HinterwaelderDun = 140003,
        HinterwaelderBelted = 140004,
        HinterwaelderBrindle = 140005,
        HinterwaelderRiggit = 140006,
        HinterwaelderWhite = 140007,
        HinterwaelderBlack = 140008,
        HinterwaelderYellow = 140009,
        HinterwaelderBraun = 140010,
        HinterwaelderRot = 140011,
        HinterwaelderSchwarz = 140012,
        HinterwaelderFalb = 140013,
        HinterwaelderRed = 140014,
        HinterwaelderUnbekannt = 140099,
        #endregion

        #region Charolais

        /// <summary>
        /// The block numbers jump again, from 14 to 21, so 140099 is followed directly by 210000.
        /// </summary>
        CharolaisGrau = 210000,
        CharolaisWeiss = 210001,
        CharolaisGelb = 210002,
        CharolaisDun = 210003,
        CharolaisBelted = 210004,
        CharolaisBrindle = 210005,
        CharolaisRiggit = 210006,
        CharolaisWhite = 210007,
        CharolaisBlack = 210008,
        CharolaisYellow = 210009,
        CharolaisBraun = 210010,
        CharolaisRot = 210011,
        CharolaisSchwarz = 210012,
        CharolaisFalb = 210013,
        CharolaisRed = 210014,
        CharolaisUnbekannt = 210099,
        #endregion

        #region Limousin

        /// <summary>
        /// Limousin is block 22. For example, LimousinRot = 22 × 10000 + 11 = 220011.
        /// </summary>
        LimousinGrau = 220000,
        LimousinWeiss = 220001,
        LimousinGelb = 220002,
        LimousinDun = 220003,
        LimousinBelted = 220004,
        LimousinBrindle = 220005,
        LimousinRiggit = 220006,
        LimousinWhite = 220007,
        LimousinBlack = 220008,
        LimousinYellow = 220009,
        LimousinBraun = 220010,
        LimousinRot = 220011,
        LimousinSchwarz = 220012,
        LimousinFalb = 220013,
        LimousinRed = 220014,
        LimousinUnbekannt = 220099,
        #endregion

        #region Weißblaue Belgier

        /// <summary>
        /// Weißblaue Belgier is block 23. The identifier writes the block name without umlaut or
        /// space, WeissblaueBelgier, as every identifier in this enum uses ASCII letters and digits
        /// only.
        /// </summary>
        WeissblaueBelgierGrau = 230000,
        WeissblaueBelgierWeiss = 230001,
        WeissblaueBelgierGelb = 230002,
        WeissblaueBelgierDun = 230003,
        WeissblaueBelgierBelted = 230004,
        WeissblaueBelgierBrindle = 230005,
        WeissblaueBelgierRiggit = 230006,
        WeissblaueBelgierWhite = 230007,
        WeissblaueBelgierBlack = 230008,
        WeissblaueBelgierYellow = 230009,
        WeissblaueBelgierBraun = 230010,
        WeissblaueBelgierRot = 230011,
        WeissblaueBelgierSchwarz = 230012,
        WeissblaueBelgierFalb = 230013,
        WeissblaueBelgierRed = 230014,
        WeissblaueBelgierUnbekannt = 230099,
        #endregion

        #region Blonde d Aquitaine

        /// <summary>
        /// Blonde d Aquitaine is block 24. Its identifiers join the words as BlondeDAquitaine,
        /// which is the spelling Enum.Parse expects.
        /// </summary>
        BlondeDAquitaineGrau = 240000,
        BlondeDAquitaineWeiss = 240001,
        BlondeDAquitaineGelb = 240002,
        BlondeDAquitaineDun = 240003,
        BlondeDAquitaineBelted = 240004,
        BlondeDAquitaineBrindle = 240005,
        BlondeDAquitaineRiggit = 240006,
        BlondeDAquitaineWhite = 240007,
        BlondeDAquitaineBlack = 240008,
        BlondeDAquitaineYellow = 240009,
        BlondeDAquitaineBraun = 240010,
        BlondeDAquitaineRot = 240011,
        BlondeDAquitaineSchwarz = 240012,
        BlondeDAquitaineFalb = 240013,
        BlondeDAquitaineRed = 240014,
        BlondeDAquitaineUnbekannt = 240099,
        #endregion

        #region Maine Anjou

        /// <summary>
        /// Maine Anjou is block 25. Its values run from 250000 to 250099 with the common slot set.
        /// </summary>
        MaineAnjouGrau = 250000,
        MaineAnjouWeiss = 250001,
        MaineAnjouGelb = 250002,
        MaineAnjouDun = 250003,
        MaineAnjouBelted = 250004,
        MaineAnjouBrindle = 250005,
        MaineAnjouRiggit = 250006,
        MaineAnjouWhite = 250007,
        MaineAnjouBlack = 250008,
        MaineAnjouYellow = 250009,
        MaineAnjouBraun = 250010,
        MaineAnjouRot = 250011,
        MaineAnjouSchwarz = 250012,
        MaineAnjouFalb = 250013,
        MaineAnjouRed = 250014,
        MaineAnjouUnbekannt = 250099,
        #endregion

        #region Salers

        /// <summary>
        /// Salers is block 26. Its value for slot 99 is 260099.
        /// </summary>
        SalersGrau = 260000,
        SalersWeiss = 260001,
        SalersGelb = 260002,
        SalersDun = 260003,
        SalersBelted = 260004,
        SalersBrindle = 260005,
        SalersRiggit = 260006,
        SalersWhite = 260007,
        SalersBlack = 260008,
        SalersYellow = 260009,
        SalersBraun = 260010,
        SalersRot = 260011,
        SalersSchwarz = 260012,
        SalersFalb = 260013,
        SalersRed = 260014,
        SalersUnbekannt = 260099,
        #endregion

        #region Montbeliard

        /// <summary>
        /// Montbeliard is block 27, with values from 270000 to 270099.
        /// </summary>
        MontbeliardGrau = 270000,
        MontbeliardWeiss = 270001,
        MontbeliardGelb = 270002,
        MontbeliardDun = 270003,
        MontbeliardBelted = 270004,
        MontbeliardBrindle = 270005,
        MontbeliardRiggit = 270006,
        MontbeliardWhite = 270007,
        MontbeliardBlack = 270008,
        MontbeliardYellow = 270009,
        MontbeliardBraun = 270010,
        MontbeliardRot = 270011,
        MontbeliardSchwarz = 270012,
        MontbeliardFalb = 270013,
        MontbeliardRed = 270014,
        MontbeliardUnbekannt = 270099,
        #endregion

        #region Aubrac

        /// <summary>
        /// Aubrac is block 28. AubracBlack = 28 × 10000 + 8 = 280008.
        /// </summary>
        AubracGrau = 280000,
        AubracWeiss = 280001,
        AubracGelb = 280002,
        AubracDun = 280003,
        AubracBelted = 280004,
        AubracBrindle = 280005,
        AubracRiggit = 280006,
        AubracWhite = 280007,
        AubracBlack = 280008,
        AubracYellow = 280009,
        AubracBraun = 280010,
        AubracRot = 280011,
        AubracSchwarz = 280012,
        AubracFalb = 280013,
        AubracRed = 280014,
        AubracUnbekannt = 280099,
        #endregion

        #region Gasconne

        /// <summary>
        /// Gasconne is block 29, the last before a gap, because no member uses block 30.
        /// </summary>
        GasconneGrau = 290000,
        GasconneWeiss = 290001,
        GasconneGelb = 290002,
        GasconneDun = 290003,
        GasconneBelted = 290004,
        GasconneBrindle = 290005,
        GasconneRiggit = 290006,
        GasconneWhite = 290007,
        GasconneBlack = 290008,
        GasconneYellow = 290009,
        GasconneBraun = 290010,
        GasconneRot = 290011,
        GasconneSchwarz = 290012,
        GasconneFalb = 290013,
        GasconneRed = 290014,
        GasconneUnbekannt = 290099,
        #endregion

        #region Piemontese

        /// <summary>
        /// The block numbers skip 30: Gasconne ends at 290099 and Piemontese begins at 310000.
        /// </summary>
        PiemonteseGrau = 310000,
        PiemonteseWeiss = 310001,
        PiemonteseGelb = 310002,
        PiemonteseDun = 310003,
        PiemonteseBelted = 310004,
        PiemonteseBrindle = 310005,
        PiemonteseRiggit = 310006,
        PiemonteseWhite = 310007,
        PiemonteseBlack = 310008,
        PiemonteseYellow = 310009,
        PiemonteseBraun = 310010,
        PiemonteseRot = 310011,
        PiemonteseSchwarz = 310012,
        PiemonteseFalb = 310013,
        PiemonteseRed = 310014,
        PiemonteseUnbekannt = 310099,
        #endregion

        #region Chianina

        /// <summary>
        /// Chianina is block 32. For example, ChianinaWeiss = 320000 + 1 = 320001.
        /// </summary>
        ChianinaGrau = 320000,
        ChianinaWeiss = 320001,
        ChianinaGelb = 320002,
        ChianinaDun = 320003,
        ChianinaBelted = 320004,
        ChianinaBrindle = 320005,
        ChianinaRiggit = 320006,
        ChianinaWhite = 320007,
        ChianinaBlack = 320008,
        ChianinaYellow = 320009,
        ChianinaBraun = 320010,
        ChianinaRot = 320011,
        ChianinaSchwarz = 320012,
        ChianinaFalb = 320013,
        ChianinaRed = 320014,
        ChianinaUnbekannt = 320099,
        #endregion

        #region Romagnola

        /// <summary>
        /// Romagnola is block 33, with the common slot set 0 to 14 plus 99.
        /// </summary>
        RomagnolaGrau = 330000,
        RomagnolaWeiss = 330001,
        RomagnolaGelb = 330002,
        RomagnolaDun = 330003,
        RomagnolaBelted = 330004,
        RomagnolaBrindle = 330005,
        RomagnolaRiggit = 330006,
        RomagnolaWhite = 330007,
        RomagnolaBlack = 330008,
        RomagnolaYellow = 330009,
        RomagnolaBraun = 330010,
        RomagnolaRot = 330011,
        RomagnolaSchwarz = 330012,
        RomagnolaFalb = 330013,
        RomagnolaRed = 330014,
        RomagnolaUnbekannt = 330099,
        #endregion

        #region Marchigiana

        /// <summary>
        /// Marchigiana is block 34. MarchigianaUnbekannt is 340099.
        /// </summary>
        MarchigianaGrau = 340000,
        MarchigianaWeiss = 340001,
        MarchigianaGelb = 340002,
        MarchigianaDun = 340003,
        MarchigianaBelted = 340004,
        MarchigianaBrindle = 340005,
        MarchigianaRiggit = 340006,
        MarchigianaWhite = 340007,
        MarchigianaBlack = 340008,
        MarchigianaYellow = 340009,
        MarchigianaBraun = 340010,
        MarchigianaRot = 340011,
        MarchigianaSchwarz = 340012,
        MarchigianaFalb = 340013,
        MarchigianaRed = 340014,
        MarchigianaUnbekannt = 340099,
        #endregion

        #region INRA 95

        /// <summary>
        /// INRA95 is block 35. The digits in the identifier are part of the name only; the values
        /// still follow block × 10000 + slot, from 350000 to 350099.
        /// </summary>
        INRA95Grau = 350000,
        INRA95Weiss = 350001,
        INRA95Gelb = 350002,
        INRA95Dun = 350003,
        INRA95Belted = 350004,
        INRA95Brindle = 350005,
        INRA95Riggit = 350006,
        INRA95White = 350007,
        INRA95Black = 350008,
        INRA95Yellow = 350009,
        INRA95Braun = 350010,
        INRA95Rot = 350011,
        INRA95Schwarz = 350012,
        INRA95Falb = 350013,
        INRA95Red = 350014,
        INRA95Unbekannt = 350099,
        #endregion

        #region Angus

        /// <summary>
        /// After block 35 the next block is 42, so no member lies between 350099 and 420000.
        /// </summary>
        AngusGrau = 420000,
        AngusWeiss = 420001,
        AngusGelb = 420002,
        AngusDun = 420003,
        AngusBelted = 420004,
        AngusBrindle = 420005,
        AngusRiggit = 420006,
        AngusWhite = 420007,
        AngusBlack = 420008,
        AngusYellow = 420009,
        AngusBraun = 420010,
        AngusRot = 420011,
        AngusSchwarz = 420012,
        AngusFalb = 420013,
        AngusRed = 420014,
        AngusUnbekannt = 420099,
        #endregion

        #region Hereford

        /// <summary>
        /// Hereford is block 43, and block 44 is skipped before Highland Cattle.
        /// </summary>
        HerefordGrau = 430000,
        HerefordWeiss = 430001,
        HerefordGelb = 430002,
        HerefordDun = 430003,
        HerefordBelted = 430004,
        HerefordBrindle = 430005,
        HerefordRiggit = 430006,
        HerefordWhite = 430007,
        HerefordBlack = 430008,
        HerefordYellow = 430009,
        HerefordBraun = 430010,
        HerefordRot = 430011,
        HerefordSchwarz = 430012,
        HerefordFalb = 430013,
        HerefordRed = 430014,
        HerefordUnbekannt = 430099,
        #endregion

        #region Highland Cattle

        /// <summary>
        /// Highland Cattle is block 45. The identifier drops the space and is written
        /// HighlandCattle.
        /// </summary>
        HighlandCattleGrau = 450000,
        HighlandCattleWeiss = 450001,
        HighlandCattleGelb = 450002,
        HighlandCattleDun = 450003,
        HighlandCattleBelted = 450004,
        HighlandCattleBrindle = 450005,
        HighlandCattleRiggit = 450006,
        HighlandCattleWhite = 450007,
        HighlandCattleBlack = 450008,
        HighlandCattleYellow = 450009,
        HighlandCattleBraun = 450010,
        HighlandCattleRot = 450011,
        HighlandCattleSchwarz = 450012,
        HighlandCattleFalb = 450013,
        HighlandCattleRed = 450014,
        HighlandCattleUnbekannt = 450099,
        #endregion

        #region Galloway

        /// <summary>
        /// Galloway is block 47, after an unused block 46. Besides the common slots, it defines the
        /// belted slots.
        /// </summary>
        GallowayGrau = 470000,
        GallowayWeiss = 470001,
        GallowayGelb = 470002,
        GallowayDun = 470003,
        GallowayBelted = 470004,
        GallowayBrindle = 470005,
        GallowayRiggit = 470006,
        GallowayWhite = 470007,
        GallowayBlack = 470008,
        GallowayYellow = 470009,
        GallowayBraun = 470010,
        GallowayRot = 470011,
        GallowaySchwarz = 470012,
        GallowayFalb = 470013,
        GallowayRed = 470014,
        /// <summary>
        /// GallowayBlackBelted is 470015 and GallowayRedBelted is 470016. Galloway has no slot 17,
        /// so 470017 is undefined.
        /// </summary>
        GallowayBlackBelted = 470015,
        GallowayRedBelted = 470016,
        GallowayUnbekannt = 470099,
        #endregion

        #region Guernsey

        /// <summary>
        /// Guernsey defines no slot 0, so 480000 is not a member. This block's lowest value is
        /// 480001, so block × 10000 does not give the first member here.
        /// </summary>
        GuernseyWeiss = 480001,
        GuernseyGelb = 480002,
        GuernseyDun = 480003,
        GuernseyBelted = 480004,
        GuernseyBrindle = 480005,
        GuernseyRiggit = 480006,
        GuernseyWhite = 480007,
        GuernseyBlack = 480008,
        GuernseyYellow = 480009,
        GuernseyBraun = 480010,
        GuernseyRot = 480011,
        GuernseySchwarz = 480012,
        GuernseyFalb = 480013,
        GuernseyRed = 480014,
        GuernseyUnbekannt = 480099,
        #endregion

        #region Swiss Fleckvieh

        /// <summary>
        /// Swiss Fleckvieh is block 49, a separate block from Rotfleckvieh (block 2) and Simmental
        /// (block 78).
        /// </summary>
        SwissFleckviehGrau = 490000,
        SwissFleckviehWeiss = 490001,
        SwissFleckviehGelb = 490002,
        SwissFleckviehDun = 490003,
        SwissFleckviehBelted = 490004,
        SwissFleckviehBrindle = 490005,
        SwissFleckviehRiggit = 490006,
        SwissFleckviehWhite = 490007,
        SwissFleckviehBlack = 490008,
        SwissFleckviehYellow = 490009,
        SwissFleckviehBraun = 490010,
        SwissFleckviehRot = 490011,
        SwissFleckviehSchwarz = 490012,
        SwissFleckviehFalb = 490013,
        SwissFleckviehRed = 490014,
        SwissFleckviehUnbekannt = 490099,
        #endregion

        #region Luing

        /// <summary>
        /// Luing is block 50. For example, LuingRed = 50 × 10000 + 14 = 500014.
        /// </summary>
        LuingGrau = 500000,
        LuingWeiss = 500001,
        LuingGelb = 500002,
        LuingDun = 500003,
        LuingBelted = 500004,
        LuingBrindle = 500005,
        LuingRiggit = 500006,
        LuingWhite = 500007,
        LuingBlack = 500008,
        LuingYellow = 500009,
        LuingBraun = 500010,
        LuingRot = 500011,
        LuingSchwarz = 500012,
        LuingFalb = 500013,
        LuingRed = 500014,
        LuingUnbekannt = 500099,
        #endregion

        #region Kiwicross

        /// <summary>
        /// Kiwicross is block 51. Its slot set differs from the common one by one extra slot near
        /// the end.
        /// </summary>
        KiwicrossGrau = 510000,
        KiwicrossWeiss = 510001,
        KiwicrossGelb = 510002,
        KiwicrossDun = 510003,
        KiwicrossBelted = 510004,
        KiwicrossBrindle = 510005,
        KiwicrossRiggit = 510006,
        KiwicrossWhite = 510007,
        KiwicrossBlack = 510008,
        KiwicrossYellow = 510009,
        KiwicrossBraun = 510010,
        KiwicrossRot = 510011,
        KiwicrossSchwarz = 510012,
        KiwicrossFalb = 510013,
        KiwicrossRed = 510014,
        /// <summary>
        /// Kiwicross goes straight from slot 14 to slot 17, so 510015 and 510016 are undefined
        /// while 510017 is a member.
        /// </summary>
        KiwicrossSchwarzbraun = 510017,
        KiwicrossUnbekannt = 510099,
        #endregion

        #region Normande

        /// <summary>
        /// Normande is block 52, with values from 520000 to 520099.
        /// </summary>
        NormandeGrau = 520000,
        NormandeWeiss = 520001,
        NormandeGelb = 520002,
        NormandeDun = 520003,
        NormandeBelted = 520004,
        NormandeBrindle = 520005,
        NormandeRiggit = 520006,
        NormandeWhite = 520007,
        NormandeBlack = 520008,
        NormandeYellow = 520009,
        NormandeBraun = 520010,
        NormandeRot = 520011,
        NormandeSchwarz = 520012,
        NormandeFalb = 520013,
        NormandeRed = 520014,
        NormandeUnbekannt = 520099,
        #endregion

        #region Ayrshire

        /// <summary>
        /// Ayrshire is block 53. AyrshireSchwarz = 530000 + 12 = 530012.
        /// </summary>
        AyrshireGrau = 530000,
        AyrshireWeiss = 530001,
        AyrshireGelb = 530002,
        AyrshireDun = 530003,
        AyrshireBelted = 530004,
        AyrshireBrindle = 530005,
        AyrshireRiggit = 530006,
        AyrshireWhite = 530007,
        AyrshireBlack = 530008,
        AyrshireYellow = 530009,
        AyrshireBraun = 530010,
        AyrshireRot = 530011,
        AyrshireSchwarz = 530012,
        AyrshireFalb = 530013,
        AyrshireRed = 530014,
        AyrshireUnbekannt = 530099,
        #endregion

        #region Abondance

        /// <summary>
        /// Abondance is block 54, with the common slot set.
        /// </summary>
        AbondanceGrau = 540000,
        AbondanceWeiss = 540001,
        AbondanceGelb = 540002,
        AbondanceDun = 540003,
        AbondanceBelted = 540004,
        AbondanceBrindle = 540005,
        AbondanceRiggit = 540006,
        AbondanceWhite = 540007,
        AbondanceBlack = 540008,
        AbondanceYellow = 540009,
        AbondanceBraun = 540010,
        AbondanceRot = 540011,
        AbondanceSchwarz = 540012,
        AbondanceFalb = 540013,
        AbondanceRed = 540014,
        AbondanceUnbekannt = 540099,
        #endregion

        #region Grauvieh

        /// <summary>
        /// GrauviehGrau repeats the word Grau because block name and colour name are joined. It is
        /// slot 0 of block 55, value 550000.
        /// </summary>
        GrauviehGrau = 550000,
        GrauviehWeiss = 550001,
        GrauviehGelb = 550002,
        GrauviehDun = 550003,
        GrauviehBelted = 550004,
        GrauviehBrindle = 550005,
        GrauviehRiggit = 550006,
        GrauviehWhite = 550007,
        GrauviehBlack = 550008,
        GrauviehYellow = 550009,
        GrauviehBraun = 550010,
        GrauviehRot = 550011,
        GrauviehSchwarz = 550012,
        GrauviehFalb = 550013,
        GrauviehRed = 550014,
        GrauviehUnbekannt = 550099,
        #endregion

        #region Dexter

        /// <summary>
        /// Dexter is block 56. DexterUnbekannt is 560099.
        /// </summary>
        DexterGrau = 560000,
        DexterWeiss = 560001,
        DexterGelb = 560002,
        DexterDun = 560003,
        DexterBelted = 560004,
        DexterBrindle = 560005,
        DexterRiggit = 560006,
        DexterWhite = 560007,
        DexterBlack = 560008,
        DexterYellow = 560009,
        DexterBraun = 560010,
        DexterRot = 560011,
        DexterSchwarz = 560012,
        DexterFalb = 560013,
        DexterRed = 560014,
        DexterUnbekannt = 560099,
        #endregion

        #region Bazadaise

        /// <summary>
        /// Bazadaise is block 57. Bordelaise is a different block, 102, despite the similar name.
        /// </summary>
        BazadaiseGrau = 570000,
        BazadaiseWeiss = 570001,
        BazadaiseGelb = 570002,
        BazadaiseDun = 570003,
        BazadaiseBelted = 570004,
        BazadaiseBrindle = 570005,
        BazadaiseRiggit = 570006,
        BazadaiseWhite = 570007,
        BazadaiseBlack = 570008,
        BazadaiseYellow = 570009,
        BazadaiseBraun = 570010,
        BazadaiseRot = 570011,
        BazadaiseSchwarz = 570012,
        BazadaiseFalb = 570013,
        BazadaiseRed = 570014,
        BazadaiseUnbekannt = 570099,
        #endregion

        #region Tuxer

        /// <summary>
        /// Tuxer is block 58, with values from 580000 to 580099.
        /// </summary>
        TuxerGrau = 580000,
        TuxerWeiss = 580001,
        TuxerGelb = 580002,
        TuxerDun = 580003,
        TuxerBelted = 580004,
        TuxerBrindle = 580005,
        TuxerRiggit = 580006,
        TuxerWhite = 580007,
        TuxerBlack = 580008,
        TuxerYellow = 580009,
        TuxerBraun = 580010,
        TuxerRot = 580011,
        TuxerSchwarz = 580012,
        TuxerFalb = 580013,
        TuxerRed = 580014,
        TuxerUnbekannt = 580099,
        #endregion

        #region Murnau-Werdenfelser

        /// <summary>
        /// Murnau-Werdenfelser is block 59. The identifier drops the hyphen and is written
        /// MurnauWerdenfelser.
        /// </summary>
        MurnauWerdenfelserGrau = 590000,
        MurnauWerdenfelserWeiss = 590001,
        MurnauWerdenfelserGelb = 590002,
        MurnauWerdenfelserDun = 590003,
        MurnauWerdenfelserBelted = 590004,
        MurnauWerdenfelserBrindle = 590005,
        MurnauWerdenfelserRiggit = 590006,
        MurnauWerdenfelserWhite = 590007,
        MurnauWerdenfelserBlack = 590008,
        MurnauWerdenfelserYellow = 590009,
        MurnauWerdenfelserBraun = 590010,
        MurnauWerdenfelserRot = 590011,
        MurnauWerdenfelserSchwarz = 590012,
        MurnauWerdenfelserFalb = 590013,
        MurnauWerdenfelserRed = 590014,
        /// <summary>
        /// Murnau-Werdenfelser defines slots 15 and 16, as 590015 and 590016, but not slot 17.
        /// </summary>
        MurnauWerdenfelserBlackBelted = 590015,
        MurnauWerdenfelserRedBelted = 590016,
        MurnauWerdenfelserUnbekannt = 590099,
        #endregion

        #region Dänische Rotbunte

        /// <summary>
        /// The block numbers jump from 59 to 71. Like Guernsey, Dänische Rotbunte has no slot 0, so
        /// the block starts at 710001. The identifier is written DanischeRotbunte, without the
        /// umlaut.
        /// </summary>
        DanischeRotbunteWeiss = 710001,
        DanischeRotbunteGelb = 710002,
        DanischeRotbunteDun = 710003,
        DanischeRotbunteBelted = 710004,
        DanischeRotbunteBrindle = 710005,
        DanischeRotbunteRiggit = 710006,
        DanischeRotbunteWhite = 710007,
        DanischeRotbunteBlack = 710008,
        DanischeRotbunteYellow = 710009,
        DanischeRotbunteBraun = 710010,
        DanischeRotbunteRot = 710011,
        DanischeRotbunteSchwarz = 710012,
        DanischeRotbunteFalb = 710013,
        DanischeRotbunteRed = 710014,
        DanischeRotbunteUnbekannt = 710099,
        #endregion

        #region Schwedische Rotbunte

        /// <summary>
        /// Schwedische Rotbunte is block 72 and does define slot 0, so 720000 is a member, unlike
        /// 710000.
        /// </summary>
        SchwedischeRotbunteGrau = 720000,
        SchwedischeRotbunteWeiss = 720001,
        SchwedischeRotbunteGelb = 720002,
        SchwedischeRotbunteDun = 720003,
        SchwedischeRotbunteBelted = 720004,
        SchwedischeRotbunteBrindle = 720005,
        SchwedischeRotbunteRiggit = 720006,
        SchwedischeRotbunteWhite = 720007,
        SchwedischeRotbunteBlack = 720008,
        SchwedischeRotbunteYellow = 720009,
        SchwedischeRotbunteBraun = 720010,
        SchwedischeRotbunteRot = 720011,
        SchwedischeRotbunteSchwarz = 720012,
        SchwedischeRotbunteFalb = 720013,
        SchwedischeRotbunteRed = 720014,
        SchwedischeRotbunteUnbekannt = 720099,
        #endregion

        #region Norwegische Rotbunte

        /// <summary>
        /// Norwegische Rotbunte is block 73. Its values run from 730000 to 730099.
        /// </summary>
        NorwegischeRotbunteGrau = 730000,
        NorwegischeRotbunteWeiss = 730001,
        NorwegischeRotbunteGelb = 730002,
        NorwegischeRotbunteDun = 730003,
        NorwegischeRotbunteBelted = 730004,
        NorwegischeRotbunteBrindle = 730005,
        NorwegischeRotbunteRiggit = 730006,
        NorwegischeRotbunteWhite = 730007,
        NorwegischeRotbunteBlack = 730008,
        NorwegischeRotbunteYellow = 730009,
        NorwegischeRotbunteBraun = 730010,
        NorwegischeRotbunteRot = 730011,
        NorwegischeRotbunteSchwarz = 730012,
        NorwegischeRotbunteFalb = 730013,
        NorwegischeRotbunteRed = 730014,
        NorwegischeRotbunteUnbekannt = 730099,
        #endregion

        #region Pinzgauer

        /// <summary>
        /// Pinzgauer is block 74. Blocks 75 to 77 are unused, so Simmental follows at 780000.
        /// </summary>
        PinzgauerGrau = 740000,
        PinzgauerWeiss = 740001,
        PinzgauerGelb = 740002,
        PinzgauerDun = 740003,
        PinzgauerBelted = 740004,
        PinzgauerBrindle = 740005,
        PinzgauerRiggit = 740006,
        PinzgauerWhite = 740007,
        PinzgauerBlack = 740008,
        PinzgauerYellow = 740009,
        PinzgauerBraun = 740010,
        PinzgauerRot = 740011,
        PinzgauerSchwarz = 740012,
        PinzgauerFalb = 740013,
        PinzgauerRed = 740014,
        PinzgauerUnbekannt = 740099,
        #endregion

        #region Simmental

        /// <summary>
        /// Simmental is block 78. SimmentalRot = 78 × 10000 + 11 = 780011.
        /// </summary>
        SimmentalGrau = 780000,
        SimmentalWeiss = 780001,
        SimmentalGelb = 780002,
        SimmentalDun = 780003,
        SimmentalBelted = 780004,
        SimmentalBrindle = 780005,
        SimmentalRiggit = 780006,
        SimmentalWhite = 780007,
        SimmentalBlack = 780008,
        SimmentalYellow = 780009,
        SimmentalBraun = 780010,
        SimmentalRot = 780011,
        SimmentalSchwarz = 780012,
        SimmentalFalb = 780013,
        SimmentalRed = 780014,
        SimmentalUnbekannt = 780099,
        #endregion

        #region Dahomey

        /// <summary>
        /// Dahomey is block 80, and block 79 is not used.
        /// </summary>
        DahomeyGrau = 800000,
        DahomeyWeiss = 800001,
        DahomeyGelb = 800002,
        DahomeyDun = 800003,
        DahomeyBelted = 800004,
        DahomeyBrindle = 800005,
        DahomeyRiggit = 800006,
        DahomeyWhite = 800007,
        DahomeyBlack = 800008,
        DahomeyYellow = 800009,
        DahomeyBraun = 800010,
        DahomeyRot = 800011,
        DahomeySchwarz = 800012,
        DahomeyFalb = 800013,
        DahomeyRed = 800014,
        DahomeyUnbekannt = 800099,
        #endregion

        #region Tarentaise

        /// <summary>
        /// Tarentaise is block 81, with the common slot set.
        /// </summary>
        TarentaiseGrau = 810000,
        TarentaiseWeiss = 810001,
        TarentaiseGelb = 810002,
        TarentaiseDun = 810003,
        TarentaiseBelted = 810004,
        TarentaiseBrindle = 810005,
        TarentaiseRiggit = 810006,
        TarentaiseWhite = 810007,
        TarentaiseBlack = 810008,
        TarentaiseYellow = 810009,
        TarentaiseBraun = 810010,
        TarentaiseRot = 810011,
        TarentaiseSchwarz = 810012,
        TarentaiseFalb = 810013,
        TarentaiseRed = 810014,
        TarentaiseUnbekannt = 810099,
        #endregion

        #region Vosgienne

        /// <summary>
        /// Vosgienne is block 82. VosgienneUnbekannt is 820099.
        /// </summary>
        VosgienneGrau = 820000,
        VosgienneWeiss = 820001,
        VosgienneGelb = 820002,
        VosgienneDun = 820003,
        VosgienneBelted = 820004,
        VosgienneBrindle = 820005,
        VosgienneRiggit = 820006,
        VosgienneWhite = 820007,
        VosgienneBlack = 820008,
        VosgienneYellow = 820009,
        VosgienneBraun = 820010,
        VosgienneRot = 820011,
        VosgienneSchwarz = 820012,
        VosgienneFalb = 820013,
        VosgienneRed = 820014,
        VosgienneUnbekannt = 820099,
        #endregion

        #region Texas Longhorn

        /// <summary>
        /// Texas Longhorn is block 83, and its slot set is missing one entry early in the table.
        /// </summary>
        TexasLonghornGrau = 830000,
        /// <summary>
        /// Texas Longhorn skips slot 1 Weiss, so 830001 is undefined. Its only member named for
        /// white is TexasLonghornWhite at 830007.
        /// </summary>
        TexasLonghornGelb = 830002,
        TexasLonghornDun = 830003,
        TexasLonghornBelted = 830004,
        TexasLonghornBrindle = 830005,
        TexasLonghornRiggit = 830006,
        TexasLonghornWhite = 830007,
        TexasLonghornBlack = 830008,
        TexasLonghornYellow = 830009,
        TexasLonghornBraun = 830010,
        TexasLonghornRot = 830011,
        TexasLonghornSchwarz = 830012,
        TexasLonghornFalb = 830013,
        TexasLonghornRed = 830014,
        TexasLonghornUnbekannt = 830099,
        #endregion

        #region Gelbvieh

        /// <summary>
        /// Gelbvieh is block 84. GelbviehGelb (840002) and GelbviehYellow (840009) are different
        /// values, because the German and English colour names use separate slots.
        /// </summary>
        GelbviehGrau = 840000,
        GelbviehWeiss = 840001,
        GelbviehGelb = 840002,
        GelbviehDun = 840003,
        GelbviehBelted = 840004,
        GelbviehBrindle = 840005,
        GelbviehRiggit = 840006,
        GelbviehWhite = 840007,
        GelbviehBlack = 840008,
        GelbviehYellow = 840009,
        GelbviehBraun = 840010,
        GelbviehRot = 840011,
        GelbviehSchwarz = 840012,
        GelbviehFalb = 840013,
        GelbviehRed = 840014,
        GelbviehUnbekannt = 840099,
        #endregion

        #region Wasserbüffel

        /// <summary>
        /// Wasserbüffel is block 87, after unused blocks 85 and 86. The identifier is spelled
        /// Wasserbuffel.
        /// </summary>
        WasserbuffelGrau = 870000,
        WasserbuffelWeiss = 870001,
        WasserbuffelGelb = 870002,
        WasserbuffelDun = 870003,
        WasserbuffelBelted = 870004,
        WasserbuffelBrindle = 870005,
        WasserbuffelRiggit = 870006,
        WasserbuffelWhite = 870007,
        WasserbuffelBlack = 870008,
        WasserbuffelYellow = 870009,
        WasserbuffelBraun = 870010,
        WasserbuffelRot = 870011,
        WasserbuffelSchwarz = 870012,
        WasserbuffelFalb = 870013,
        WasserbuffelRed = 870014,
        WasserbuffelUnbekannt = 870099,
        #endregion

        #region Bison

        /// <summary>
        /// Bison is block 88, with values from 880000 to 880099.
        /// </summary>
        BisonGrau = 880000,
        BisonWeiss = 880001,
        BisonGelb = 880002,
        BisonDun = 880003,
        BisonBelted = 880004,
        BisonBrindle = 880005,
        BisonRiggit = 880006,
        BisonWhite = 880007,
        BisonBlack = 880008,
        BisonYellow = 880009,
        BisonBraun = 880010,
        BisonRot = 880011,
        BisonSchwarz = 880012,
        BisonFalb = 880013,
        BisonRed = 880014,
        BisonUnbekannt = 880099,
        #endregion

        #region Yak

        /// <summary>
        /// Yak is block 89. For example, YakBlack = 890000 + 8 = 890008.
        /// </summary>
        YakGrau = 890000,
        YakWeiss = 890001,
        YakGelb = 890002,
        YakDun = 890003,
        YakBelted = 890004,
        YakBrindle = 890005,
        YakRiggit = 890006,
        YakWhite = 890007,
        YakBlack = 890008,
        YakYellow = 890009,
        YakBraun = 890010,
        YakRot = 890011,
        YakSchwarz = 890012,
        YakFalb = 890013,
        YakRed = 890014,
        YakUnbekannt = 890099,
        #endregion

        #region Eringer

        /// <summary>
        /// Eringer is block 90, with the common slot set.
        /// </summary>
        EringerGrau = 900000,
        EringerWeiss = 900001,
        EringerGelb = 900002,
        EringerDun = 900003,
        EringerBelted = 900004,
        EringerBrindle = 900005,
        EringerRiggit = 900006,
        EringerWhite = 900007,
        EringerBlack = 900008,
        EringerYellow = 900009,
        EringerBraun = 900010,
        EringerRot = 900011,
        EringerSchwarz = 900012,
        EringerFalb = 900013,
        EringerRed = 900014,
        EringerUnbekannt = 900099,
        #endregion

        #region Evolène

        /// <summary>
        /// Evolène is block 91. The identifier is written Evolene, without the accent.
        /// </summary>
        EvoleneGrau = 910000,
        EvoleneWeiss = 910001,
        EvoleneGelb = 910002,
        EvoleneDun = 910003,
        EvoleneBelted = 910004,
        EvoleneBrindle = 910005,
        EvoleneRiggit = 910006,
        EvoleneWhite = 910007,
        EvoleneBlack = 910008,
        EvoleneYellow = 910009,
        EvoleneBraun = 910010,
        EvoleneRot = 910011,
        EvoleneSchwarz = 910012,
        EvoleneFalb = 910013,
        EvoleneRed = 910014,
        EvoleneUnbekannt = 910099,
        #endregion

        #region Zebu

        /// <summary>
        /// Zebu is block 92. Zwergzebu is a separate block, 98, so ZebuRot is 920011 and
        /// ZwergzebuRot is 980011.
        /// </summary>
        ZebuGrau = 920000,
        ZebuWeiss = 920001,
        ZebuGelb = 920002,
        ZebuDun = 920003,
        ZebuBelted = 920004,
        ZebuBrindle = 920005,
        ZebuRiggit = 920006,
        ZebuWhite = 920007,
        ZebuBlack = 920008,
        ZebuYellow = 920009,
        ZebuBraun = 920010,
        ZebuRot = 920011,
        ZebuSchwarz = 920012,
        ZebuFalb = 920013,
        ZebuRed = 920014,
        ZebuUnbekannt = 920099,
        #endregion

        #region Wagyu

        /// <summary>
        /// Wagyu is block 93, with values from 930000 to 930099.
        /// </summary>
        WagyuGrau = 930000,
        WagyuWeiss = 930001,
        WagyuGelb = 930002,
        WagyuDun = 930003,
        WagyuBelted = 930004,
        WagyuBrindle = 930005,
        WagyuRiggit = 930006,
        WagyuWhite = 930007,
        WagyuBlack = 930008,
        WagyuYellow = 930009,
        WagyuBraun = 930010,
        WagyuRot = 930011,
        WagyuSchwarz = 930012,
        WagyuFalb = 930013,
        WagyuRed = 930014,
        WagyuUnbekannt = 930099,
        #endregion

        #region Shorthorn

        /// <summary>
        /// Shorthorn is block 94. ShorthornUnbekannt is 940099.
        /// </summary>
        ShorthornGrau = 940000,
        ShorthornWeiss = 940001,
        ShorthornGelb = 940002,
        ShorthornDun = 940003,
        ShorthornBelted = 940004,
        ShorthornBrindle = 940005,
        ShorthornRiggit = 940006,
        ShorthornWhite = 940007,
        ShorthornBlack = 940008,
        ShorthornYellow = 940009,
        ShorthornBraun = 940010,
        ShorthornRot = 940011,
        ShorthornSchwarz = 940012,
        ShorthornFalb = 940013,
        ShorthornRed = 940014,
        ShorthornUnbekannt = 940099,
        #endregion

        #region Parthenaise

        /// <summary>
        /// Parthenaise is block 95, the last block in the common-slot run before the sparse blocks.
        /// </summary>
        ParthenaiseGrau = 950000,
        ParthenaiseWeiss = 950001,
        ParthenaiseGelb = 950002,
        ParthenaiseDun = 950003,
        ParthenaiseBelted = 950004,
        ParthenaiseBrindle = 950005,
        ParthenaiseRiggit = 950006,
        ParthenaiseWhite = 950007,
        ParthenaiseBlack = 950008,
        ParthenaiseYellow = 950009,
        ParthenaiseBraun = 950010,
        ParthenaiseRot = 950011,
        ParthenaiseSchwarz = 950012,
        ParthenaiseFalb = 950013,
        ParthenaiseRed = 950014,
        ParthenaiseUnbekannt = 950099,
        #endregion

        #region Rotes Höhenvieh

        /// <summary>
        /// Rotes Höhenvieh (block 96) defines only slots 10 Braun and 11 Rot. Every other slot,
        /// including Unbekannt at 960099, is undefined here, so a fallback to slot 99 does not
        /// produce a member for this block.
        /// </summary>
        RotesHohenviehBraun = 960010,
        RotesHohenviehRot = 960011,
        #endregion

        #region Andere

        /// <summary>
        /// Andere is block 99, but it is declared before Valdostana (97) and Zwergzebu (98).
        /// Enum.GetValues returns members sorted by value, so in that list Andere comes last of the
        /// three, unlike in the source.
        /// </summary>
        AndereGrau = 990000,
        AndereWeiss = 990001,
        AndereGelb = 990002,
        AndereDun = 990003,
        AndereBelted = 990004,
        AndereBrindle = 990005,
        AndereRiggit = 990006,
        AndereWhite = 990007,
        AndereBlack = 990008,
        AndereYellow = 990009,
        AndereBraun = 990010,
        AndereRot = 990011,
        AndereSchwarz = 990012,
        AndereFalb = 990013,
        AndereRed = 990014,
        /// <summary>
        /// Andere defines the full slot set 0 to 17 plus 99. The belted slots here are 990015 and
        /// 990016.
        /// </summary>
        AndereBlackBelted = 990015,
        AndereRedBelted = 990016,
        AndereSchwarzbraun = 990017,
        /// <summary>
        /// AndereUnbekannt is block 99 with slot 99, 99 × 10000 + 99 = 990099.
        /// </summary>
        AndereUnbekannt = 990099,
        #endregion

        #region Valdostana

        /// <summary>
        /// Valdostana (block 97) defines only slots 10 to 12. It has no Unbekannt member, so 970099
        /// is undefined.
        /// </summary>
        ValdostanaBraun = 970010,
        ValdostanaRot = 970011,
        ValdostanaSchwarz = 970012,
        #endregion

        #region Zwergzebu

        /// <summary>
        /// Zwergzebu is block 98 and defines every slot from 0 to 17 plus 99.
        /// </summary>
        ZwergzebuGrau = 980000,
        ZwergzebuWeiss = 980001,
        ZwergzebuGelb = 980002,
        ZwergzebuDun = 980003,
        ZwergzebuBelted = 980004,
        ZwergzebuBrindle = 980005,
        ZwergzebuRiggit = 980006,
        ZwergzebuWhite = 980007,
        ZwergzebuBlack = 980008,
        ZwergzebuYellow = 980009,
        ZwergzebuBraun = 980010,
        ZwergzebuRot = 980011,
        ZwergzebuSchwarz = 980012,
        ZwergzebuFalb = 980013,
        ZwergzebuRed = 980014,
        /// <summary>
        /// ZwergzebuBlackbelted writes "belted" in lower case, unlike HolsteinBlackBelted.
        /// Enum.Parse without ignoreCase matches names exactly, so "ZwergzebuBlackBelted" would not
        /// parse.
        /// </summary>
        ZwergzebuBlackbelted = 980015,
        ZwergzebuRedbelted = 980016,
        /// <summary>
        /// ZwergzebuSchwarzbraun is slot 17 of block 98, 980000 + 17 = 980017.
        /// </summary>
        ZwergzebuSchwarzbraun = 980017,
        ZwergzebuUnbekannt = 980099,
        #endregion

        #region Pustertaler Sprinzen

        /// <summary>
        /// From here the block numbers exceed 99, so values have seven digits. For example, 1010000
        /// / 10000 = 101 and 1010000 % 10000 = 0; six-digit formatting of these values no longer
        /// holds.
        /// </summary>
        PustertalerSprinzenGrau = 1010000,
        PustertalerSprinzenWeiss = 1010001,
        PustertalerSprinzenGelb = 1010002,
        PustertalerSprinzenDun = 1010003,
        PustertalerSprinzenBelted = 1010004,
        PustertalerSprinzenBrindle = 1010005,
        PustertalerSprinzenRiggit = 1010006,
        PustertalerSprinzenWhite = 1010007,
        PustertalerSprinzenBlack = 1010008,
        PustertalerSprinzenYellow = 1010009,
        PustertalerSprinzenBraun = 1010010,
        PustertalerSprinzenRot = 1010011,
        PustertalerSprinzenSchwarz = 1010012,
        PustertalerSprinzenFalb = 1010013,
        PustertalerSprinzenRed = 1010014,
        /// <summary>
        /// Pustertaler Sprinzen also uses the lower-case spelling Blackbelted and Redbelted, for
        /// 1010015 and 1010016.
        /// </summary>
        PustertalerSprinzenBlackbelted = 1010015,
        PustertalerSprinzenRedbelted = 1010016,
        PustertalerSprinzenSchwarzbraun = 1010017,
        PustertalerSprinzenUnbekannt = 1010099,
        #endregion

        #region Bordelaise

        /// <summary>
        /// Bordelaise is block 102 and defines every slot from 0 to 17 plus 99, like Pustertaler
        /// Sprinzen.
        /// </summary>
        BordelaiseGrau = 1020000,
        BordelaiseWeiss = 1020001,
        BordelaiseGelb = 1020002,
        BordelaiseDun = 1020003,
        BordelaiseBelted = 1020004,
        BordelaiseBrindle = 1020005,
        BordelaiseRiggit = 1020006,
        BordelaiseWhite = 1020007,
        BordelaiseBlack = 1020008,
        BordelaiseYellow = 1020009,
        BordelaiseBraun = 1020010,
        BordelaiseRot = 1020011,
        BordelaiseSchwarz = 1020012,
        BordelaiseFalb = 1020013,
        BordelaiseRed = 1020014,
        /// <summary>
        /// Bordelaise keeps the lower-case "belted" spelling, so case-sensitive parsing must use
        /// BordelaiseBlackbelted exactly.
        /// </summary>
        BordelaiseBlackbelted = 1020015,
        BordelaiseRedbelted = 1020016,
        BordelaiseSchwarzbraun = 1020017,
        BordelaiseUnbekannt = 1020099,
        #endregion

        #region Low-line

        /// <summary>
        /// Low-line is block 103. The identifier drops the hyphen and uses LowLine with a capital
        /// L.
        /// </summary>
        LowLineGrau = 1030000,
        LowLineWeiss = 1030001,
        LowLineGelb = 1030002,
        LowLineDun = 1030003,
        LowLineBelted = 1030004,
        LowLineBrindle = 1030005,
        LowLineRiggit = 1030006,
        LowLineWhite = 1030007,
        LowLineBlack = 1030008,
        LowLineYellow = 1030009,
        LowLineBraun = 1030010,
        LowLineRot = 1030011,
        LowLineSchwarz = 1030012,
        LowLineFalb = 1030013,
        LowLineRed = 1030014,
        /// <summary>
        /// Low-line returns to the capitalised spelling BlackBelted and RedBelted, for 1030015 and
        /// 1030016.
        /// </summary>
        LowLineBlackBelted = 1030015,
        LowLineRedBelted = 1030016,
        LowLineSchwarzbraun = 1030017,
        LowLineUnbekannt = 1030099,
        #endregion

        #region Welsh Black

        /// <summary>
        /// Welsh Black is block 104 and has the highest block number. WelshBlackUnbekannt, 1040099,
        /// is the largest value and lies well within the int range.
        /// </summary>
        WelshBlackGrau = 1040000,
        WelshBlackWeiss = 1040001,
        WelshBlackGelb = 1040002,
        WelshBlackDun = 1040003,
        WelshBlackBelted = 1040004,
        WelshBlackBrindle = 1040005,
        WelshBlackRiggit = 1040006,
        WelshBlackWhite = 1040007,
        /// <summary>
        /// WelshBlackBlack repeats Black because the block name and colour slot 8 are joined. Its
        /// value is 104 × 10000 + 8 = 1040008.
        /// </summary>
        WelshBlackBlack = 1040008,
        WelshBlackYellow = 1040009,
        WelshBlackBraun = 1040010,
        WelshBlackRot = 1040011,
        WelshBlackSchwarz = 1040012,
        WelshBlackFalb = 1040013,
        WelshBlackRed = 1040014,
        WelshBlackBlackBelted = 1040015,
        WelshBlackRedBelted = 1040016,
        WelshBlackSchwarzbraun = 1040017,
        WelshBlackUnbekannt = 1040099,
        #endregion
    }
}
