/*
 * Animal genus with German Descriptions, numbered implicitly from 0. Undefiniert is 0 and is
 * described as all genera. WorkingFocusSelection maps VALMELIN GenusType values onto this enum by
 * number.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum Genus
    {
        [Description("Alle Gattungen")]
        Undefiniert,

        [Description("Rindvieh")]
        Rindvieh,

        [Description("Schwein")]
        Schwein,

        [Description("Schafe")]
        Schafe,

        [Description("Ziegen")]
        Ziege,

        [Description("Kameliden")]
        Kameliden,

        [Description("Wild")]
        Wild,

        [Description("Equiden")]
        Equiden,

        [Description("Biene")]
        Biene,

        [Description("Fisch")]
        Fisch,

        /// <summary>
        /// The member name drops the umlaut that its Description keeps.
        /// </summary>
        [Description("Geflügel")]
        Geflugel,

        [Description("Andere Tiere")]
        AndereTiere,
    }
}
