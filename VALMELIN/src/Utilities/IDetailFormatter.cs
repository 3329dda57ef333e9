/*
 * Turns possibly missing detail values into display text: long and short dates, age in days,
 * gender and weight.
 */
namespace VALMELIN.Utilities
{
    using System;
    using VALMELIN.AnimalTracing;

    public interface IDetailFormatter
    {
        string GetLongDateString(DateTime? date);

        string GetAgeInDays(int? value);

        string GetGender(Gender genderValue);

        string GetShortDateString(DateTime? date);

        string GetWeight(int? value);
    }
}
