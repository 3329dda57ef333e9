namespace DrateRio.Enumerations.UsedForDatabase
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    /// <summary>
    ///     The (select) enum country.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/enumerations")]
    public enum EnumCountry
    {
        /// <summary>
        /// The undefined.
        /// </summary>
        [Display(Name = "EnumCountry_Undefined", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("$$")]
        [ExternalKey(-1)]
        Undefined,

        /// <summary>
        /// The a b w.
        /// </summary>
        [Display(Name = "EnumCountry_ABW", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AW")]
        [ExternalKey(533)]
        ABW,

        /// <summary>
        /// The a f g.
        /// </summary>
        [Display(Name = "EnumCountry_AFG", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AF")]
        [ExternalKey(004)]
        AFG,

        /// <summary>
        /// The a g o.
        /// </summary>
        [Display(Name = "EnumCountry_AGO", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AO")]
        [ExternalKey(024)]
        AGO,

        /// <summary>
        /// The a i a.
        /// </summary>
        [Display(Name = "EnumCountry_AIA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AI")]
        [ExternalKey(660)]
        AIA,

        /// <summary>
        /// The a l a.
        /// </summary>
        [Display(Name = "EnumCountry_ALA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AX")]
        [ExternalKey(248)]
        ALA,

        /// <summary>
        /// The a l b.
        /// </summary>
        [Display(Name = "EnumCountry_ALB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AL")]
        [ExternalKey(008)]
        ALB,

        /// <summary>
        /// The a n d.
        /// </summary>
        [Display(Name = "EnumCountry_AND", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AD")]
        [ExternalKey(020)]
        AND,

        /// <summary>
        /// The a n t.
        /// </summary>
        [Display(Name = "EnumCountry_ANT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AN")]
        [ExternalKey(530)]
        ANT,

        /// <summary>
        /// The a r e.
        /// </summary>
        [Display(Name = "EnumCountry_ARE", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AE")]
        [ExternalKey(784)]
        ARE,

        /// <summary>
        /// The a r g.
        /// </summary>
        [Display(Name = "EnumCountry_ARG", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AR")]
        [ExternalKey(032)]
        ARG,

        /// <summary>
        /// The a r m.
        /// </summary>
        [Display(Name = "EnumCountry_ARM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AM")]
        [ExternalKey(051)]
        ARM,

        /// <summary>
        /// The a s m.
        /// </summary>
        [Display(Name = "EnumCountry_ASM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AS")]
        [ExternalKey(016)]
        ASM,

        /// <summary>
        /// The a t a.
        /// </summary>
        [Display(Name = "EnumCountry_ATA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AQ")]
        [ExternalKey(010)]
        ATA,

        /// <summary>
        /// The a t g.
        /// </summary>
        [Display(Name = "EnumCountry_ATG", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AG")]
        [ExternalKey(028)]
        ATG,

        /// <summary>
        /// The a u s.
        /// </summary>
        [Display(Name = "EnumCountry_AUS", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AU")]
        [ExternalKey(036)]
        AUS,

        /// <summary>
        /// The a u t.
        /// </summary>
        [Display(Name = "EnumCountry_AUT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AT")]
        [ExternalKey(040)]
        AUT,

        /// <summary>
        /// The a z e.
        /// </summary>
        [Display(Name = "EnumCountry_AZE", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("AZ")]
        [ExternalKey(031)]
        AZE,

        /// <summary>
        /// The b d i.
        /// </summary>
        [Display(Name = "EnumCountry_BDI", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BI")]
        [ExternalKey(108)]
        BDI,

        /// <summary>
        /// The b e l.
        /// </summary>
        [Display(Name = "EnumCountry_BEL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BE")]
        [ExternalKey(056)]
        BEL,

        /// <summary>
        /// The b e n.
        /// </summary>
        [Display(Name = "EnumCountry_BEN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BJ")]
        [ExternalKey(204)]
        BEN,

        /// <summary>
        /// The b f a.
        /// </summary>
        [Display(Name = "EnumCountry_BFA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BF")]
        [ExternalKey(854)]
        BFA,

        /// <summary>
        /// The b g d.
        /// </summary>
        [Display(Name = "EnumCountry_BGD", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BD")]
        [ExternalKey(050)]
        BGD,

        /// <summary>
        /// The b g r.
        /// </summary>
        [Display(Name = "EnumCountry_BGR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BG")]
        [ExternalKey(100)]
        BGR,

        /// <summary>
        /// The b h r.
        /// </summary>
        [Display(Name = "EnumCountry_BHR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BH")]
        [ExternalKey(048)]
        BHR,

        /// <summary>
        /// The b h s.
        /// </summary>
        [Display(Name = "EnumCountry_BHS", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BS")]
        [ExternalKey(044)]
        BHS,

        /// <summary>
        /// The b i h.
        /// </summary>
        [Display(Name = "EnumCountry_BIH", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BA")]
        [ExternalKey(070)]
        BIH,

        /// <summary>
        /// The b l m.
        /// </summary>
        [Display(Name = "EnumCountry_BLM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BL")]
        [ExternalKey(652)]
        BLM,

        /// <summary>
        /// The b l r.
        /// </summary>
        [Display(Name = "EnumCountry_BLR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BY")]
        [ExternalKey(112)]
        BLR,

        /// <summary>
        /// The b l z.
        /// </summary>
        [Display(Name = "EnumCountry_BLZ", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BZ")]
        [ExternalKey(084)]
        BLZ,

        /// <summary>
        /// The b m u.
        /// </summary>
        [Display(Name = "EnumCountry_BMU", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BM")]
        [ExternalKey(060)]
        BMU,

        /// <summary>
        /// The b o l.
        /// </summary>
        [Display(Name = "EnumCountry_BOL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BO")]
        [ExternalKey(068)]
        BOL,

        /// <summary>
        /// The b r a.
        /// </summary>
        [Display(Name = "EnumCountry_BRA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BR")]
        [ExternalKey(076)]
        BRA,

        /// <summary>
        /// The b r b.
        /// </summary>
        [Display(Name = "EnumCountry_BRB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BB")]
        [ExternalKey(052)]
        BRB,

        /// <summary>
        /// The b r n.
        /// </summary>
        [Display(Name = "EnumCountry_BRN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BN")]
        [ExternalKey(096)]
        BRN,

        /// <summary>
        /// The b t n.
        /// </summary>
        [Display(Name = "EnumCountry_BTN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BT")]
        [ExternalKey(064)]
        BTN,

        /// <summary>
        /// The b w a.
        /// </summary>
        [Display(Name = "EnumCountry_BWA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("BW")]
        [ExternalKey(072)]
        BWA,

        /// <summary>
        /// The c a f.
        /// </summary>
        [Display(Name = "EnumCountry_CAF", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CF")]
        [ExternalKey(140)]
        CAF,

        /// <summary>
        /// The c a n.
        /// </summary>
        [Display(Name = "EnumCountry_CAN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CA")]
        [ExternalKey(124)]
        CAN,

        /// <summary>
        /// The c h e.
        /// </summary>
        [Display(Name = "EnumCountry_CHE", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CH")]
        [ExternalKey(756)]
        CHE,

        /// <summary>
        /// The c h l.
        /// </summary>
        [Display(Name = "EnumCountry_CHL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CL")]
        [ExternalKey(152)]
        CHL,

        /// <summary>
        /// The c h n.
        /// </summary>
        [Display(Name = "EnumCountry_CHN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CN")]
        [ExternalKey(156)]
        CHN,

        /// <summary>
        /// The c i v.
        /// </summary>
        [Display(Name = "EnumCountry_CIV", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CI")]
        [ExternalKey(384)]
        CIV,

        /// <summary>
        /// The c m r.
        /// </summary>
        [Display(Name = "EnumCountry_CMR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CM")]
        [ExternalKey(120)]
        CMR,

        /// <summary>
        /// The c o d.
        /// </summary>
        [Display(Name = "EnumCountry_COD", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CD")]
        [ExternalKey(180)]
        COD,

        /// <summary>
        /// The c o g.
        /// </summary>
        [Display(Name = "EnumCountry_COG", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CG")]
        [ExternalKey(178)]
        COG,

        /// <summary>
        /// The c o k.
        /// </summary>
        [Display(Name = "EnumCountry_COK", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CK")]
        [ExternalKey(184)]
        COK,

        /// <summary>
        /// The c o l.
        /// </summary>
        [Display(Name = "EnumCountry_COL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CO")]
        [ExternalKey(170)]
        COL,

        /// <summary>
        /// The c o m.
        /// </summary>
        [Display(Name = "EnumCountry_COM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KM")]
        [ExternalKey(174)]
        COM,

        /// <summary>
        /// The c p v.
        /// </summary>
        [Display(Name = "EnumCountry_CPV", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CV")]
        [ExternalKey(132)]
        CPV,

        /// <summary>
        /// The c r i.
        /// </summary>
        [Display(Name = "EnumCountry_CRI", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CR")]
        [ExternalKey(188)]
        CRI,

        /// <summary>
        /// The c u b.
        /// </summary>
        [Display(Name = "EnumCountry_CUB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CU")]
        [ExternalKey(192)]
        CUB,

        /// <summary>
        /// The c x r.
        /// </summary>
        [Display(Name = "EnumCountry_CXR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CX")]
        [ExternalKey(162)]
        CXR,

        /// <summary>
        /// The c y m.
        /// </summary>
        [Display(Name = "EnumCountry_CYM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KY")]
        [ExternalKey(136)]
        CYM,

        /// <summary>
        /// The c y p.
        /// </summary>
        [Display(Name = "EnumCountry_CYP", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CY")]
        [ExternalKey(196)]
        CYP,

        /// <summary>
        /// The c z e.
        /// </summary>
        [Display(Name = "EnumCountry_CZE", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("CZ")]
        [ExternalKey(203)]
        CZE,

        /// <summary>
        /// The d e u.
        /// </summary>
        [Display(Name = "EnumCountry_DEU", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("DE")]
        [ExternalKey(276)]
        DEU,

        /// <summary>
        /// The d j i.
        /// </summary>
        [Display(Name = "EnumCountry_DJI", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("DJ")]
        [ExternalKey(262)]
        DJI,

        /// <summary>
        /// The d m a.
        /// </summary>
        [Display(Name = "EnumCountry_DMA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("DM")]
        [ExternalKey(212)]
        DMA,

        /// <summary>
        /// The d n k.
        /// </summary>
        [Display(Name = "EnumCountry_DNK", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("DK")]
        [ExternalKey(208)]
        DNK,

        /// <summary>
        /// The d o m.
        /// </summary>
        [Display(Name = "EnumCountry_DOM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("DO")]
        [ExternalKey(214)]
        DOM,

        /// <summary>
        /// The d z a.
        /// </summary>
        [Display(Name = "EnumCountry_DZA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("DZ")]
        [ExternalKey(012)]
        DZA,

        /// <summary>
        /// The e c u.
        /// </summary>
        [Display(Name = "EnumCountry_ECU", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("EC")]
        [ExternalKey(218)]
        ECU,

        /// <summary>
        /// The e g y.
        /// </summary>
        [Display(Name = "EnumCountry_EGY", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("EG")]
        [ExternalKey(818)]
        EGY,

        /// <summary>
        /// The e r i.
        /// </summary>
        [Display(Name = "EnumCountry_ERI", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("ER")]
        [ExternalKey(232)]
        ERI,

        /// <summary>
        /// The e s h.
        /// </summary>
        [Display(Name = "EnumCountry_ESH", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("EH")]
        [ExternalKey(732)]
        ESH,

        /// <summary>
        /// The e s p.
        /// </summary>
        [Display(Name = "EnumCountry_ESP", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("ES")]
        [ExternalKey(724)]
        ESP,

        /// <summary>
        /// The e s t.
        /// </summary>
        [Display(Name = "EnumCountry_EST", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("EE")]
        [ExternalKey(233)]
        EST,

        /// <summary>
        /// The e t h.
        /// </summary>
        [Display(Name = "EnumCountry_ETH", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("ET")]
        [ExternalKey(231)]
        ETH,

        /// <summary>
        /// The f i n.
        /// </summary>
        [Display(Name = "EnumCountry_FIN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("FI")]
        [ExternalKey(246)]
        FIN,

        /// <summary>
        /// The f j i.
        /// </summary>
        [Display(Name = "EnumCountry_FJI", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("FJ")]
        [ExternalKey(242)]
        FJI,

        /// <summary>
        /// The f l k.
        /// </summary>
        [Display(Name = "EnumCountry_FLK", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("FK")]
        [ExternalKey(238)]
        FLK,

        /// <summary>
        /// The f r a.
        /// </summary>
        [Display(Name = "EnumCountry_FRA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("FR")]
        [ExternalKey(250)]
        FRA,

        /// <summary>
        /// The f r o.
        /// </summary>
        [Display(Name = "EnumCountry_FRO", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("FO")]
        [ExternalKey(234)]
        FRO,

        /// <summary>
        /// The f s m.
        /// </summary>
        [Display(Name = "EnumCountry_FSM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("FM")]
        [ExternalKey(583)]
        FSM,

        /// <summary>
        /// The g a b.
        /// </summary>
        [Display(Name = "EnumCountry_GAB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GA")]
        [ExternalKey(266)]
        GAB,

        /// <summary>
        /// The g b r.
        /// </summary>
        [Display(Name = "EnumCountry_GBR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GB")]
        [ExternalKey(826)]
        GBR,

        /// <summary>
        /// The g e o.
        /// </summary>
        [Display(Name = "EnumCountry_GEO", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GE")]
        [ExternalKey(268)]
        GEO,

        /// <summary>
        /// The g g y.
        /// </summary>
        [Display(Name = "EnumCountry_GGY", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GG")]
        [ExternalKey(831)]
        GGY,

        /// <summary>
        /// The g h a.
        /// </summary>
        [Display(Name = "EnumCountry_GHA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GH")]
        [ExternalKey(288)]
        GHA,

        /// <summary>
        /// The g i b.
        /// </summary>
        [Display(Name = "EnumCountry_GIB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GI")]
        [ExternalKey(292)]
        GIB,

        /// <summary>
        /// The g i n.
        /// </summary>
        [Display(Name = "EnumCountry_GIN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GN")]
        [ExternalKey(324)]
        GIN,

        /// <summary>
        /// The g l p.
        /// </summary>
        [Display(Name = "EnumCountry_GLP", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GP")]
        [ExternalKey(312)]
        GLP,

        /// <summary>
        /// The g m b.
        /// </summary>
        [Display(Name = "EnumCountry_GMB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GM")]
        [ExternalKey(270)]
        GMB,

        /// <summary>
        /// The g n b.
        /// </summary>
        [Display(Name = "EnumCountry_GNB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GW")]
        [ExternalKey(624)]
        GNB,

        /// <summary>
        /// The g n q.
        /// </summary>
        [Display(Name = "EnumCountry_GNQ", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GQ")]
        [ExternalKey(226)]
        GNQ,

        /// <summary>
        /// The g r c.
        /// </summary>
        [Display(Name = "EnumCountry_GRC", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GR")]
        [ExternalKey(300)]
        GRC,

        /// <summary>
        /// The g r d.
        /// </summary>
        [Display(Name = "EnumCountry_GRD", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GD")]
        [ExternalKey(308)]
        GRD,

        /// <summary>
        /// The g r l.
        /// </summary>
        [Display(Name = "EnumCountry_GRL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GL")]
        [ExternalKey(304)]
        GRL,

        /// <summary>
        /// The g t m.
        /// </summary>
        [Display(Name = "EnumCountry_GTM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GT")]
        [ExternalKey(320)]
        GTM,

        /// <summary>
        /// The g u f.
        /// </summary>
        [Display(Name = "EnumCountry_GUF", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GF")]
        [ExternalKey(254)]
        GUF,

        /// <summary>
        /// The g u m.
        /// </summary>
        [Display(Name = "EnumCountry_GUM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GU")]
        [ExternalKey(316)]
        GUM,

        /// <summary>
        /// The g u y.
        /// </summary>
        [Display(Name = "EnumCountry_GUY", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("GY")]
        [ExternalKey(328)]
        GUY,

        /// <summary>
        /// The h k g.
        /// </summary>
        [Display(Name = "EnumCountry_HKG", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("HK")]
        [ExternalKey(344)]
        HKG,

        /// <summary>
        /// The h n d.
        /// </summary>
        [Display(Name = "EnumCountry_HND", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("HN")]
        [ExternalKey(340)]
        HND,

        /// <summary>
        /// The h r v.
        /// </summary>
        [Display(Name = "EnumCountry_HRV", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("HR")]
        [ExternalKey(191)]
        HRV,

        /// <summary>
        /// The h t i.
        /// </summary>
        [Display(Name = "EnumCountry_HTI", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("HT")]
        [ExternalKey(332)]
        HTI,

        /// <summary>
        /// The h u n.
        /// </summary>
        [Display(Name = "EnumCountry_HUN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("HU")]
        [ExternalKey(348)]
        HUN,

        /// <summary>
        /// The i d n.
        /// </summary>
        [Display(Name = "EnumCountry_IDN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("ID")]
        [ExternalKey(360)]
        IDN,

        /// <summary>
        /// The i m n.
        /// </summary>
        [Display(Name = "EnumCountry_IMN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("IM")]
        [ExternalKey(833)]
        IMN,

        /// <summary>
        /// The i n d.
        /// </summary>
        [Display(Name = "EnumCountry_IND", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("IN")]
        [ExternalKey(356)]
        IND,

        /// <summary>
        /// The i r l.
        /// </summary>
        [Display(Name = "EnumCountry_IRL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("IE")]
        [ExternalKey(372)]
        IRL,

        /// <summary>
        /// The i r n.
        /// </summary>
        [Display(Name = "EnumCountry_IRN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("IR")]
        [ExternalKey(364)]
        IRN,

        /// <summary>
        /// The i r q.
        /// </summary>
        [Display(Name = "EnumCountry_IRQ", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("IQ")]
        [ExternalKey(368)]
        IRQ,

        /// <summary>
        /// The i s l.
        /// </summary>
        [Display(Name = "EnumCountry_ISL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("IS")]
        [ExternalKey(352)]
        ISL,

        /// <summary>
        /// The i s r.
        /// </summary>
        [Display(Name = "EnumCountry_ISR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("IL")]
        [ExternalKey(376)]
        ISR,

        /// <summary>
        /// The i t a.
        /// </summary>
        [Display(Name = "EnumCountry_ITA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("IT")]
        [ExternalKey(380)]
        ITA,

        /// <summary>
        /// The j a m.
        /// </summary>
        [Display(Name = "EnumCountry_JAM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("JM")]
        [ExternalKey(388)]
        JAM,

        /// <summary>
        /// The j e y.
        /// </summary>
        [Display(Name = "EnumCountry_JEY", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("JE")]
        [ExternalKey(832)]
        JEY,

        /// <summary>
        /// The j o r.
        /// </summary>
        [Display(Name = "EnumCountry_JOR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("JO")]
        [ExternalKey(400)]
        JOR,

        /// <summary>
        /// The j p n.
        /// </summary>
        [Display(Name = "EnumCountry_JPN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("JP")]
        [ExternalKey(392)]
        JPN,

        /// <summary>
        /// The k a z.
        /// </summary>
        [Display(Name = "EnumCountry_KAZ", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KZ")]
        [ExternalKey(398)]
        KAZ,

        /// <summary>
        /// The k e n.
        /// </summary>
        [Display(Name = "EnumCountry_KEN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KE")]
        [ExternalKey(404)]
        KEN,

        /// <summary>
        /// The k g z.
        /// </summary>
        [Display(Name = "EnumCountry_KGZ", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KG")]
        [ExternalKey(417)]
        KGZ,

        /// <summary>
        /// The k h m.
        /// </summary>
        [Display(Name = "EnumCountry_KHM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KH")]
        [ExternalKey(116)]
        KHM,

        /// <summary>
        /// The k i r.
        /// </summary>
        [Display(Name = "EnumCountry_KIR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KI")]
        [ExternalKey(296)]
        KIR,

        /// <summary>
        /// The k n a.
        /// </summary>
        [Display(Name = "EnumCountry_KNA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KN")]
        [ExternalKey(659)]
        KNA,

        /// <summary>
        /// The k o r.
        /// </summary>
        [Display(Name = "EnumCountry_KOR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KR")]
        [ExternalKey(410)]
        KOR,

        /// <summary>
        /// The k w t.
        /// </summary>
        [Display(Name = "EnumCountry_KWT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KW")]
        [ExternalKey(414)]
        KWT,

        /// <summary>
        /// The l a o.
        /// </summary>
        [Display(Name = "EnumCountry_LAO", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LA")]
        [ExternalKey(418)]
        LAO,

        /// <summary>
        /// The l b n.
        /// </summary>
        [Display(Name = "EnumCountry_LBN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LB")]
        [ExternalKey(422)]
        LBN,

        /// <summary>
        /// The l b r.
        /// </summary>
        [Display(Name = "EnumCountry_LBR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LR")]
        [ExternalKey(430)]
        LBR,

        /// <summary>
        /// The l b y.
        /// </summary>
        [Display(Name = "EnumCountry_LBY", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LY")]
        [ExternalKey(434)]
        LBY,

        /// <summary>
        /// The l c a.
        /// </summary>
        [Display(Name = "EnumCountry_LCA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LC")]
        [ExternalKey(662)]
        LCA,

        /// <summary>
        /// The l i e.
        /// </summary>
        [Display(Name = "EnumCountry_LIE", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LI")]
        [ExternalKey(438)]
        LIE,

        /// <summary>
        /// The l k a.
        /// </summary>
        [Display(Name = "EnumCountry_LKA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LK")]
        [ExternalKey(144)]
        LKA,

        /// <summary>
        /// The l s o.
        /// </summary>
        [Display(Name = "EnumCountry_LSO", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LS")]
        [ExternalKey(426)]
        LSO,

        /// <summary>
        /// The l t u.
        /// </summary>
        [Display(Name = "EnumCountry_LTU", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LT")]
        [ExternalKey(440)]
        LTU,

        /// <summary>
        /// The l u x.
        /// </summary>
        [Display(Name = "EnumCountry_LUX", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LU")]
        [ExternalKey(442)]
        LUX,

        /// <summary>
        /// The l v a.
        /// </summary>
        [Display(Name = "EnumCountry_LVA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("LV")]
        [ExternalKey(428)]
        LVA,

        /// <summary>
        /// The m a c.
        /// </summary>
        [Display(Name = "EnumCountry_MAC", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MO")]
        [ExternalKey(446)]
        MAC,

        /// <summary>
        /// The m a f.
        /// </summary>
        [Display(Name = "EnumCountry_MAF", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MF")]
        [ExternalKey(663)]
        MAF,

        /// <summary>
        /// The m a r.
        /// </summary>
        [Display(Name = "EnumCountry_MAR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MA")]
        [ExternalKey(504)]
        MAR,

        /// <summary>
        /// The m c o.
        /// </summary>
        [Display(Name = "EnumCountry_MCO", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MC")]
        [ExternalKey(492)]
        MCO,

        /// <summary>
        /// The m d a.
        /// </summary>
        [Display(Name = "EnumCountry_MDA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MD")]
        [ExternalKey(498)]
        MDA,

        /// <summary>
        /// The m d g.
        /// </summary>
        [Display(Name = "EnumCountry_MDG", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MG")]
        [ExternalKey(450)]
        MDG,

        /// <summary>
        /// The m d v.
        /// </summary>
        [Display(Name = "EnumCountry_MDV", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MV")]
        [ExternalKey(462)]
        MDV,

        /// <summary>
        /// The m e x.
        /// </summary>
        [Display(Name = "EnumCountry_MEX", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MX")]
        [ExternalKey(484)]
        MEX,

        /// <summary>
        /// The m h l.
        /// </summary>
        [Display(Name = "EnumCountry_MHL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MH")]
        [ExternalKey(584)]
        MHL,

        /// <summary>
        /// The m k d.
        /// </summary>
        [Display(Name = "EnumCountry_MKD", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MK")]
        [ExternalKey(807)]
        MKD,

        /// <summary>
        /// The m l i.
        /// </summary>
        [Display(Name = "EnumCountry_MLI", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("ML")]
        [ExternalKey(466)]
        MLI,

        /// <summary>
        /// The m l t.
        /// </summary>
        [Display(Name = "EnumCountry_MLT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MT")]
        [ExternalKey(470)]
        MLT,

        /// <summary>
        /// The m m r.
        /// </summary>
        [Display(Name = "EnumCountry_MMR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MM")]
        [ExternalKey(104)]
        MMR,

        /// <summary>
        /// The m n e.
        /// </summary>
        [Display(Name = "EnumCountry_MNE", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("ME")]
        [ExternalKey(499)]
        MNE,

        /// <summary>
        /// The m n g.
        /// </summary>
        [Display(Name = "EnumCountry_MNG", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MN")]
        [ExternalKey(496)]
        MNG,

        /// <summary>
        /// The m n p.
        /// </summary>
        [Display(Name = "EnumCountry_MNP", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MP")]
        [ExternalKey(580)]
        MNP,

        /// <summary>
        /// The m o z.
        /// </summary>
        [Display(Name = "EnumCountry_MOZ", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MZ")]
        [ExternalKey(508)]
        MOZ,

        /// <summary>
        /// The m r t.
        /// </summary>
        [Display(Name = "EnumCountry_MRT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MR")]
        [ExternalKey(478)]
        MRT,

        /// <summary>
        /// The m s r.
        /// </summary>
        [Display(Name = "EnumCountry_MSR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MS")]
        [ExternalKey(500)]
        MSR,

        /// <summary>
        /// The m t q.
        /// </summary>
        [Display(Name = "EnumCountry_MTQ", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MQ")]
        [ExternalKey(474)]
        MTQ,

        /// <summary>
        /// The m u s.
        /// </summary>
        [Display(Name = "EnumCountry_MUS", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MU")]
        [ExternalKey(480)]
        MUS,

        /// <summary>
        /// The m w i.
        /// </summary>
        [Display(Name = "EnumCountry_MWI", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MW")]
        [ExternalKey(454)]
        MWI,

        /// <summary>
        /// The m y s.
        /// </summary>
        [Display(Name = "EnumCountry_MYS", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("MY")]
        [ExternalKey(458)]
        MYS,

        /// <summary>
        /// The m y t.
        /// </summary>
        [Display(Name = "EnumCountry_MYT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("YT")]
        [ExternalKey(175)]
        MYT,

        /// <summary>
        /// The n a m.
        /// </summary>
        [Display(Name = "EnumCountry_NAM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NA")]
        [ExternalKey(516)]
        NAM,

        /// <summary>
        /// The n c l.
        /// </summary>
        [Display(Name = "EnumCountry_NCL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NC")]
        [ExternalKey(540)]
        NCL,

        /// <summary>
        /// The n e r.
        /// </summary>
        [Display(Name = "EnumCountry_NER", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NE")]
        [ExternalKey(562)]
        NER,

        /// <summary>
        /// The n f k.
        /// </summary>
        [Display(Name = "EnumCountry_NFK", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NF")]
        [ExternalKey(574)]
        NFK,

        /// <summary>
        /// The n g a.
        /// </summary>
        [Display(Name = "EnumCountry_NGA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NG")]
        [ExternalKey(566)]
        NGA,

        /// <summary>
        /// The n i c.
        /// </summary>
        [Display(Name = "EnumCountry_NIC", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NI")]
        [ExternalKey(558)]
        NIC,

        /// <summary>
        /// The n i u.
        /// </summary>
        [Display(Name = "EnumCountry_NIU", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NU")]
        [ExternalKey(570)]
        NIU,

        /// <summary>
        /// The n l d.
        /// </summary>
        [Display(Name = "EnumCountry_NLD", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NL")]
        [ExternalKey(528)]
        NLD,

        /// <summary>
        /// The n o r.
        /// </summary>
        [Display(Name = "EnumCountry_NOR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NO")]
        [ExternalKey(578)]
        NOR,

        /// <summary>
        /// The n p l.
        /// </summary>
        [Display(Name = "EnumCountry_NPL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NP")]
        [ExternalKey(524)]
        NPL,

        /// <summary>
        /// The n r u.
        /// </summary>
        [Display(Name = "EnumCountry_NRU", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NR")]
        [ExternalKey(520)]
        NRU,

        /// <summary>
        /// The n z l.
        /// </summary>
        [Display(Name = "EnumCountry_NZL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("NZ")]
        [ExternalKey(554)]
        NZL,

        /// <summary>
        /// The o m n.
        /// </summary>
        [Display(Name = "EnumCountry_OMN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("OM")]
        [ExternalKey(512)]
        OMN,

        /// <summary>
        /// The p a k.
        /// </summary>
        [Display(Name = "EnumCountry_PAK", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PK")]
        [ExternalKey(586)]
        PAK,

        /// <summary>
        /// The p a n.
        /// </summary>
        [Display(Name = "EnumCountry_PAN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PA")]
        [ExternalKey(591)]
        PAN,

        /// <summary>
        /// The p c n.
        /// </summary>
        [Display(Name = "EnumCountry_PCN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PN")]
        [ExternalKey(612)]
        PCN,

        /// <summary>
        /// The p e r.
        /// </summary>
        [Display(Name = "EnumCountry_PER", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PE")]
        [ExternalKey(604)]
        PER,

        /// <summary>
        /// The p h l.
        /// </summary>
        [Display(Name = "EnumCountry_PHL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PH")]
        [ExternalKey(608)]
        PHL,

        /// <summary>
        /// The p l w.
        /// </summary>
        [Display(Name = "EnumCountry_PLW", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PW")]
        [ExternalKey(585)]
        PLW,

        /// <summary>
        /// The p n g.
        /// </summary>
        [Display(Name = "EnumCountry_PNG", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PG")]
        [ExternalKey(598)]
        PNG,

        /// <summary>
        /// The p o l.
        /// </summary>
        [Display(Name = "EnumCountry_POL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PL")]
        [ExternalKey(616)]
        POL,

        /// <summary>
        /// The p r i.
        /// </summary>
        [Display(Name = "EnumCountry_PRI", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PR")]
        [ExternalKey(630)]
        PRI,

        /// <summary>
        /// The p r k.
        /// </summary>
        [Display(Name = "EnumCountry_PRK", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("KP")]
        [ExternalKey(408)]
        PRK,

        /// <summary>
        /// The p r t.
        /// </summary>
        [Display(Name = "EnumCountry_PRT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PT")]
        [ExternalKey(620)]
        PRT,

        /// <summary>
        /// The p r y.
        /// </summary>
        [Display(Name = "EnumCountry_PRY", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PY")]
        [ExternalKey(600)]
        PRY,

        /// <summary>
        /// The p s e.
        /// </summary>
        [Display(Name = "EnumCountry_PSE", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PS")]
        [ExternalKey(275)]
        PSE,

        /// <summary>
        /// The p y f.
        /// </summary>
        [Display(Name = "EnumCountry_PYF", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PF")]
        [ExternalKey(258)]
        PYF,

        /// <summary>
        /// The q a t.
        /// </summary>
        [Display(Name = "EnumCountry_QAT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("QA")]
        [ExternalKey(634)]
        QAT,

        /// <summary>
        /// The r e u.
        /// </summary>
        [Display(Name = "EnumCountry_REU", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("RE")]
        [ExternalKey(638)]
        REU,

        /// <summary>
        /// The r o u.
        /// </summary>
        [Display(Name = "EnumCountry_ROU", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("RO")]
        [ExternalKey(642)]
        ROU,

        /// <summary>
        /// The r u s.
        /// </summary>
        [Display(Name = "EnumCountry_RUS", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("RU")]
        [ExternalKey(643)]
        RUS,

        /// <summary>
        /// The r w a.
        /// </summary>
        [Display(Name = "EnumCountry_RWA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("RW")]
        [ExternalKey(646)]
        RWA,

        /// <summary>
        /// The s a u.
        /// </summary>
        [Display(Name = "EnumCountry_SAU", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SA")]
        [ExternalKey(682)]
        SAU,

        /// <summary>
        /// The s d n.
        /// </summary>
        [Display(Name = "EnumCountry_SDN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SD")]
        [ExternalKey(736)]
        SDN,

        /// <summary>
        /// The s e n.
        /// </summary>
        [Display(Name = "EnumCountry_SEN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SN")]
        [ExternalKey(686)]
        SEN,

        /// <summary>
        /// The s g p.
        /// </summary>
        [Display(Name = "EnumCountry_SGP", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SG")]
        [ExternalKey(702)]
        SGP,

        /// <summary>
        /// The s h n.
        /// </summary>
        [Display(Name = "EnumCountry_SHN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SH")]
        [ExternalKey(111)]
        SHN,

        /// <summary>
        /// The s j m.
        /// </summary>
        [Display(Name = "EnumCountry_SJM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SJ")]
        [ExternalKey(744)]
        SJM,

        /// <summary>
        /// The s l b.
        /// </summary>
        [Display(Name = "EnumCountry_SLB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SB")]
        [ExternalKey(090)]
        SLB,

        /// <summary>
        /// The s l e.
        /// </summary>
        [Display(Name = "EnumCountry_SLE", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SL")]
        [ExternalKey(694)]
        SLE,

        /// <summary>
        /// The s l v.
        /// </summary>
        [Display(Name = "EnumCountry_SLV", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SV")]
        [ExternalKey(222)]
        SLV,

        /// <summary>
        /// The s m r.
        /// </summary>
        [Display(Name = "EnumCountry_SMR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SM")]
        [ExternalKey(674)]
        SMR,

        /// <summary>
        /// The s o m.
        /// </summary>
        [Display(Name = "EnumCountry_SOM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SO")]
        [ExternalKey(706)]
        SOM,

        /// <summary>
        /// The s p m.
        /// </summary>
        [Display(Name = "EnumCountry_SPM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("PM")]
        [ExternalKey(666)]
        SPM,

        /// <summary>
        /// The s r b.
        /// </summary>
        [Display(Name = "EnumCountry_SRB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("RS")]
        [ExternalKey(688)]
        SRB,

        /// <summary>
        /// The s t p.
        /// </summary>
        [Display(Name = "EnumCountry_STP", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("ST")]
        [ExternalKey(678)]
        STP,

        /// <summary>
        /// The s u r.
        /// </summary>
        [Display(Name = "EnumCountry_SUR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SR")]
        [ExternalKey(740)]
        SUR,

        /// <summary>
        /// The s v k.
        /// </summary>
        [Display(Name = "EnumCountry_SVK", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SK")]
        [ExternalKey(703)]
        SVK,

        /// <summary>
        /// The s v n.
        /// </summary>
        [Display(Name = "EnumCountry_SVN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SI")]
        [ExternalKey(705)]
        SVN,

        /// <summary>
        /// The s w e.
        /// </summary>
        [Display(Name = "EnumCountry_SWE", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SE")]
        [ExternalKey(752)]
        SWE,

        /// <summary>
        /// The s w z.
        /// </summary>
        [Display(Name = "EnumCountry_SWZ", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SZ")]
        [ExternalKey(748)]
        SWZ,

        /// <summary>
        /// The s y c.
        /// </summary>
        [Display(Name = "EnumCountry_SYC", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SC")]
        [ExternalKey(690)]
        SYC,

        /// <summary>
        /// The s y r.
        /// </summary>
        [Display(Name = "EnumCountry_SYR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("SY")]
        [ExternalKey(760)]
        SYR,

        /// <summary>
        /// The t c a.
        /// </summary>
        [Display(Name = "EnumCountry_TCA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TC")]
        [ExternalKey(796)]
        TCA,

        /// <summary>
        /// The t c d.
        /// </summary>
        [Display(Name = "EnumCountry_TCD", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TD")]
        [ExternalKey(148)]
        TCD,

        /// <summary>
        /// The t g o.
        /// </summary>
        [Display(Name = "EnumCountry_TGO", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TG")]
        [ExternalKey(768)]
        TGO,

        /// <summary>
        /// The t h a.
        /// </summary>
        [Display(Name = "EnumCountry_THA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TH")]
        [ExternalKey(764)]
        THA,

        /// <summary>
        /// The t j k.
        /// </summary>
        [Display(Name = "EnumCountry_TJK", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TJ")]
        [ExternalKey(762)]
        TJK,

        /// <summary>
        /// The t k l.
        /// </summary>
        [Display(Name = "EnumCountry_TKL", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TK")]
        [ExternalKey(772)]
        TKL,

        /// <summary>
        /// The t k m.
        /// </summary>
        [Display(Name = "EnumCountry_TKM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TM")]
        [ExternalKey(795)]
        TKM,

        /// <summary>
        /// The t l s.
        /// </summary>
        [Display(Name = "EnumCountry_TLS", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TL")]
        [ExternalKey(626)]
        TLS,

        /// <summary>
        /// The t o n.
        /// </summary>
        [Display(Name = "EnumCountry_TON", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TO")]
        [ExternalKey(776)]
        TON,

        /// <summary>
        /// The t t o.
        /// </summary>
        [Display(Name = "EnumCountry_TTO", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TT")]
        [ExternalKey(780)]
        TTO,

        /// <summary>
        /// The t u n.
        /// </summary>
        [Display(Name = "EnumCountry_TUN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TN")]
        [ExternalKey(788)]
        TUN,

        /// <summary>
        /// The t u r.
        /// </summary>
        [Display(Name = "EnumCountry_TUR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TR")]
        [ExternalKey(792)]
        TUR,

        /// <summary>
        /// The t u v.
        /// </summary>
        [Display(Name = "EnumCountry_TUV", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TV")]
        [ExternalKey(798)]
        TUV,

        /// <summary>
        /// The t z a.
        /// </summary>
        [Display(Name = "EnumCountry_TZA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("TZ")]
        [ExternalKey(834)]
        TZA,

        /// <summary>
        /// The u g a.
        /// </summary>
        [Display(Name = "EnumCountry_UGA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("UG")]
        [ExternalKey(800)]
        UGA,

        /// <summary>
        /// The u k r.
        /// </summary>
        [Display(Name = "EnumCountry_UKR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("UA")]
        [ExternalKey(804)]
        UKR,

        /// <summary>
        /// The u r y.
        /// </summary>
        [Display(Name = "EnumCountry_URY", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("UY")]
        [ExternalKey(858)]
        URY,

        /// <summary>
        /// The u s a.
        /// </summary>
        [Display(Name = "EnumCountry_USA", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("US")]
        [ExternalKey(840)]
        USA,

        /// <summary>
        /// The u z b.
        /// </summary>
        [Display(Name = "EnumCountry_UZB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("UZ")]
        [ExternalKey(860)]
        UZB,

        /// <summary>
        /// The v a t.
        /// </summary>
        [Display(Name = "EnumCountry_VAT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("VA")]
        [ExternalKey(336)]
        VAT,

        /// <summary>
        /// The v c t.
        /// </summary>
        [Display(Name = "EnumCountry_VCT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("VC")]
        [ExternalKey(670)]
        VCT,

        /// <summary>
        /// The v e n.
        /// </summary>
        [Display(Name = "EnumCountry_VEN", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("VE")]
        [ExternalKey(862)]
        VEN,

        /// <summary>
        /// The v g b.
        /// </summary>
        [Display(Name = "EnumCountry_VGB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("VG")]
        [ExternalKey(092)]
        VGB,

        /// <summary>
        /// The v i r.
        /// </summary>
        [Display(Name = "EnumCountry_VIR", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("VI")]
        [ExternalKey(850)]
        VIR,

        /// <summary>
        /// The v n m.
        /// </summary>
        [Display(Name = "EnumCountry_VNM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("VN")]
        [ExternalKey(704)]
        VNM,

        /// <summary>
        /// The v u t.
        /// </summary>
        [Display(Name = "EnumCountry_VUT", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("VU")]
        [ExternalKey(548)]
        VUT,

        /// <summary>
        /// The w l f.
        /// </summary>
        [Display(Name = "EnumCountry_WLF", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("WF")]
        [ExternalKey(876)]
        WLF,

        /// <summary>
        /// The w s m.
        /// </summary>
        [Display(Name = "EnumCountry_WSM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("WS")]
        [ExternalKey(882)]
        WSM,

        /// <summary>
        /// The y e m.
        /// </summary>
        [Display(Name = "EnumCountry_YEM", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("YE")]
        [ExternalKey(887)]
        YEM,

        /// <summary>
        /// The z a f.
        /// </summary>
        [Display(Name = "EnumCountry_ZAF", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("ZA")]
        [ExternalKey(710)]
        ZAF,

        /// <summary>
        /// The z m b.
        /// </summary>
        [Display(Name = "EnumCountry_ZMB", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("ZM")]
        [ExternalKey(894)]
        ZMB,

        /// <summary>
        /// The z w e.
        /// </summary>
        [Display(Name = "EnumCountry_ZWE", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember]
        [IsoCodeAlpha2("ZW")]
        [ExternalKey(716)]
        ZWE
    }
}
