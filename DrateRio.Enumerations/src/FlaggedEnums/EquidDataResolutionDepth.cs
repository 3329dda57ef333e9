using DrateRio.Enumerations.ResourceFiles;
using DrateRio.Enumerations.UsedForDatabase;
using System;

namespace DrateRio.Enumerations.FlaggedEnums
{
    /// <summary>
    /// Defines for which data set variants when searching for animals likely is, unlikely only small data are transmitted
    /// </summary>
    [Flags]
    public enum EquidDataResolutionDepth
    {
        /// <summary>
        /// Each wider level includes the bits of the narrower ones. EQ is 1, EQN is 3,
        /// EQNWithSubNotif is 7, EQNWithSubNotifWithPersonData is 15,
        /// ANHLocationAndOwnershipFullInfo is 17 and ALL is 31, so HasFlag(EQN) holds for all of
        /// them except EQ and ANHLocationAndOwnershipFullInfo.
        /// </summary>
        EQ = 1,
        EQN = EQ | 1 << 1,
        EQNWithSubNotif = EQN | 1 << 2,
        EQNWithSubNotifWithPersonData = EQNWithSubNotif | 1 << 3,
        ANHLocationAndOwnershipFullInfo = EQ | 1 << 4,
        ALL = EQN | 1 << 2 | 1 << 3 | 1 << 4,
    }
}
