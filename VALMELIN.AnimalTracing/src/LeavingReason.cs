/*
 * Numbers leaving reasons from 1 to 5, and an unset field holds 0, which no member names.
 */
namespace VALMELIN.AnimalTracing
{
    public enum LeavingReason
    {
        AbgangZuAnderemBetrieb = 1,
        AbgangZumSchlachtbetrieb = 2,
        AbgangZurAusstellung = 3,
        AndererVorubergehenderAbgang = 4,
        AbgangZurSommerung = 5,
    }
}
