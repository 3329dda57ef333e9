/*
 * Stores when the terms were confirmed and which terms version was confirmed.
 */
using System;

namespace IxnoVan.User_Settings
{
    public interface ITermsSetting
    {
        DateTime TermsDateConfirmed { get; set; }
        string TermsVersionConfirmed { get; set; }
    }
}
