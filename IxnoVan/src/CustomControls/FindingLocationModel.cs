/*
 * Holds an integer code, a string value and a selection flag, all virtual so subclasses can
 * override them.
 */
using IxnoVan.Localizations;
using DrateRio.Enumerations;
using IxnoVan.Net.ToolKits;

namespace IxnoVan.CustomControls
{
    public class FindingLocationModel
    {
        public virtual int Code { get; set; }
        public virtual string Value { get; set; }
        public virtual bool IsSelected { get; set; }
    }
}
