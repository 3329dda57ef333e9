/*
 * A flat set of detail properties for one animal, covering its own attributes, its parents, health
 * states and husbandry codes; it has only settable properties and no behaviour.
 */
using System;
using VALMELIN.AnimalTracing;

namespace VALMELIN.Domain.DataObjects
{
    /// <summary>
    /// Purpose of this class is to be a bridge between
    /// CattleTagDetail2 class and possibly other classes in the future.
    /// </summary>
    public class AnimalDetailData
    {
        public virtual string EarTagNumber { get; set; }

        /// <summary>
        /// New fields
        /// </summary>
        public virtual string Beefiness { get; set; }

        public virtual int? CattleTypeOfUse { get; set; }

        /// <summary>
        /// Deformation codes are held as an IntArray, not a .NET array, and the property is null
        /// until set.
        /// </summary>
        public virtual IntArray Deformations { get; set; }

        public virtual string FatTissue { get; set; }

        public virtual DateTime? FirstCalvingDate { get; set; }

        public virtual string LongName { get; set; }

        /// <summary>
        /// The father's race colour is nullable but RaceColorMother is not, so an unknown mother
        /// colour reads as 0.
        /// </summary>
        public virtual int? RaceColorFather { get; set; }

        public virtual int RaceColorMother { get; set; }

        public virtual string SlaughterCategory { get; set; }

        public virtual DateTime? TypeOfUseDate { get; set; }

        /// <summary>
        /// Other
        /// </summary>
        public virtual int RaceColor { get; set; }

        public virtual int Gender { get; set; }

        /// <summary>
        /// Not nullable, unlike BirthDate in AnimalData, so an unset value is DateTime.MinValue
        /// rather than null.
        /// </summary>
        public virtual DateTime BirthDate { get; set; }

        public virtual int Race { get; set; }

        public virtual string MotherId { get; set; }

        public virtual string MotherName { get; set; }

        public virtual int MotherRace { get; set; }

        /// <summary>
        /// Parents are referenced by a string id plus a name; FatherRace is nullable while
        /// MotherRace is not.
        /// </summary>
        public virtual string FatherId { get; set; }

        public virtual string FatherName { get; set; }

        public virtual int? FatherRace { get; set; }

        /// <summary>
        /// Nullable flags such as this one tell "not given" (null) apart from an explicit false.
        /// </summary>
        public virtual bool? IsMultipleBirth { get; set; }

        public virtual string BVDState { get; set; }

        public virtual string BLZState { get; set; }

        public virtual string Name { get; set; }

        public virtual DateTime? DeathDate { get; set; }

        public virtual int? PendulumHusbandry { get; set; }

        public virtual int? CurrentHusbandry { get; set; }

        public virtual int? AllYearHusbandry { get; set; }

        public virtual int? BreedOrganisation { get; set; }

        public virtual int? BirthProcess { get; set; }

        public virtual int? BirthWeight { get; set; }

        public virtual bool? IsCastrated { get; set; }

        public virtual bool? IsPassportDesired { get; set; }

        /// <summary>
        /// The genetic mother id and insemination date are separate from MotherId and may both be
        /// null.
        /// </summary>
        public virtual string GeneticMotherId { get; set; }

        public virtual DateTime? GeneticMotherInseminationDate { get; set; }
    }
}
