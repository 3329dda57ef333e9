/*
 * Numbers the animal kinds from 0 to 11, and 0 is also the value of an unset Genus field.
 */
namespace VALMELIN.AnimalTracing
{
    public enum Genus
    {
        Undefiniert = 0,
        Rindvieh = 1,
        Schwein = 2,
        Schafe = 3,
        Ziege = 4,
        Kameliden = 5,
        Wild = 6,
        Equiden = 7,
        Biene = 8,
        Fisch = 9,
        Geflugel = 10,
        AndereTiere = 11,
    }
}
