/*
 * Defines a fixed set of named integer codes whose numbers are all written out and spread over
 * separate hundreds ranges instead of running on from zero. Each member pairs a DisplayAttribute,
 * which looks its caption up as a static property of LocalizationForEnumerations, with an
 * EnumMember entry for the data contract declared on the type. Because every number is explicit,
 * reordering lines changes nothing, but editing a number changes which member a stored or cast
 * integer maps to. Zero and the gaps between the numbers match no member, so a default-initialized
 * value of this type is not one of the listed members.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using DrateRio.Enumerations.ResourceFiles;

    /// <summary>
    /// DataContractSerializer writes enum members by name, so renaming a member changes its
    /// serialized form even though its number stays the same. The contract Name comes from nameof,
    /// so renaming the type changes the contract name as well.
    /// </summary>
    [DataContract(Namespace = "http://www.animal-registry.example/enumerations", Name = nameof(EnumLabelbaseProductionSector))]
    public enum EnumLabelbaseProductionSector
    {
        // ips
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSKaelber))]
        [EnumMember]
        IPSKaelber = 100, // Kalb
        /// <summary>
        /// nameof ties each Display Name to a real resource property, so renaming or deleting that
        /// resource entry breaks the build instead of leaving a missing caption at run time.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSBankvieh))]
        [EnumMember]
        IPSBankvieh = 102, // Bankvieh
        /// <summary>
        /// Numbers in this first block are not contiguous: 101, 103 to 105, 108, 109, 111, 113 to
        /// 123 and 125 are free. A new member must avoid every number already taken anywhere in the
        /// enum.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSZuchtschweine))]
        [EnumMember]
        IPSZuchtschweine = 106, // Zuchtschweine
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSMastschweine))]
        [EnumMember]
        IPSMastschweine = 107, // Mastschweine
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSZuchtschafe))]
        [EnumMember]
        IPSZuchtschafe = 110, // Zuchtschafe
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSPureSimmental))]
        [EnumMember]
        IPSPureSimmental = 112, // Pure Simmental
        /// <summary>
        /// IPSKaelberRaus jumps from 112 to 124. From 126 the values then run without a gap up to
        /// 132.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSKaelberRaus))]
        [EnumMember]
        IPSKaelberRaus = 124, // KälberRAUS
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSSwissBlackAngus))]
        [EnumMember]
        IPSSwissBlackAngus = 126, // Angus
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSAlpschweine))]
        [EnumMember]
        IPSAlpschweine = 127, // Alpschweine
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSKraeuterschweine))]
        [EnumMember]
        IPSKraeuterschweine = 128,  // Kraeuterschweine
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSFreilandschweine))]
        [EnumMember]
        IPSFreilandschweine = 129, // Freilandschweine
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_IPSWiesenschwein))]
        [EnumMember]
        IPSWiesenschwein = 130, // Wiesenschweine
        /// <summary>
        /// QMZuchtschweineIPS (131) and QMMastschweineIPS (132) are separate values from
        /// QMZuchtschweine (550) and QMMastschweine (554) further down, so a comparison against 550
        /// does not match 131.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_QMZuchtschweineIPS))]
        [EnumMember]
        QMZuchtschweineIPS = 131, // QM_ZS
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_QMMastschweineIPS))]
        [EnumMember]
        QMMastschweineIPS = 132, // QM_MS

        // LQS
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_CNFSchweinezucht))]
        [EnumMember]
        CNFSchweinezucht = 301,
        /// <summary>
        /// This block keeps its own hundreds range, 301 and 302, so the leading digit groups each
        /// code with its neighbours.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_CNFTraenkekaelber))]
        [EnumMember]
        CNFTraenkekaelber = 302,

               // bio
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_BioWeideBeef))]
        [EnumMember]
        BioWeideBeef = 400,
        /// <summary>
        /// Members named Bio appear in two blocks, 400 to 402 and 600 to 601, so a range check on
        /// one block does not cover the other.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_SilvestriBioWeiderind))]
        [EnumMember]
        SilvestriBioWeiderind = 401,
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_ALDIBioWeiderind))]
        [EnumMember]
        ALDIBioWeiderind = 402,

        // qm
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_QMZuchtschweine))]
        [EnumMember]
        QMZuchtschweine = 550, // QM_Schwein_konv_Zucht (ohne BTS, RAUS)
        /// <summary>
        /// The eight QM members form two runs of four, Zuchtschweine at 550 to 553 and Mastschweine
        /// at 554 to 557. Each run follows the same order: plain, BTS, RAUS, then BTS plus RAUS.
        /// For example, QMMastschweineBTS is 554 + 1 = 555, just as QMZuchtschweineBTS is 550 + 1 =
        /// 551.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_QMZuchtschweineBTS))]
        [EnumMember]
        QMZuchtschweineBTS = 551, // mit BTS, ohne RAUS
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_QMZuchtschweineRAUS))]
        [EnumMember]
        QMZuchtschweineRAUS = 552,  // ohne BTS, mit RAUS
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_QMZuchtschweineBTSplusRAUS))]
        [EnumMember]
        QMZuchtschweineBTSplusRAUS = 553, // mit BTS und RAUS
        /// <summary>
        /// QMMastschweine at 554 starts the second run of four, directly after
        /// QMZuchtschweineBTSplusRAUS at 553. Values 558 to 599 are unused before the 600 block.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_QMMastschweine))]
        [EnumMember]
        QMMastschweine = 554, // ohne BTS, ohne RAUS
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_QMMastschweineBTS))]
        [EnumMember]
        QMMastschweineBTS = 555, // mit BTS, ohne RAUS
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_QMMastschweineRAUS))]
        [EnumMember]
        QMMastschweineRAUS = 556, // ohne BTS, mit RAUS
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_QMMastschweineBTSplusRAUS))]
        [EnumMember]
        QMMastschweineBTSplusRAUS = 557, // mit BTS, mit RAUS

        // bio
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_BioZuchtschweine))]
        [EnumMember]
        BioZuchtschweine = 600, //Bio_Schwein_Zuchtsauen
        /// <summary>
        /// BioMastschweine at 601 follows BioZuchtschweine at 600, the same
        /// Zuchtschweine-before-Mastschweine order as the QM runs.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_BioMastschweine))]
        [EnumMember]
        BioMastschweine = 601, // Bio_Schwein_Mast

        // ÖLN
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_WeideBeef))]
        [EnumMember]
        WeideBeef = 902, //Weidebeef
        /// <summary>
        /// The last block uses only even numbers, 902 and 904, leaving 903 free. WeideRind at 904
        /// is the highest value in the enum.
        /// </summary>
        [Display(ResourceType = typeof(LocalizationForEnumerations), Name =nameof(LocalizationForEnumerations.EnumLabelbaseProductionSector_WeideRind))]
        [EnumMember]
        WeideRind = 904, //Weiderind
    }
}
