/*
 * Converts lists of livestock records from the sync model into local LivestockBdd records. The
 * public list method maps each item, in input order, through a private per-item method. That
 * method copies the scalar fields, converts each child collection through LivestockUtility helpers
 * and passes the new object to WeakCopyLivestock. It then sets local ids on the object that call
 * returns. No state is kept between calls.
 */
using IxnoVan.Models;
using System.Collections.Generic;
using VALMELIN.AnimalTracing.Portable.Models;

namespace IxnoVan.Utilities
{
    public static class SyncUtility
    {
        /// <summary>
        /// The result has one entry per input item, in the same order. An empty input gives an
        /// empty list, and a null input throws as soon as the foreach starts enumerating.
        /// </summary>
        public static List<LivestockBdd> LivestockFromSyncLivestocks(List<LivestockSync> livestocks, bool isDeleteLocalPhotos = false, string keepLivestockGuid = null)
        {
            List<LivestockBdd> results = new List<LivestockBdd>();

            foreach (LivestockSync item in livestocks)
            {
                results.Add(LivestockFromSyncLivestock(item, isDeleteLocalPhotos, keepLivestockGuid));
            }
            return results;
        }
        /// <summary>
        /// Scalar fields are copied as they stand; only the child collections go through
        /// converters, and isDeleteLocalPhotos and keepLivestockGuid reach only GetLivestockPhotos.
        /// </summary>
        private static LivestockBdd LivestockFromSyncLivestock(LivestockSync item, bool isDeleteLocalPhotos = false, string keepLivestockGuid = null)
        {
            // Both treatment lists use the same converter, but the before list passes false
            // explicitly while the after list relies on that parameter's default.
            LivestockBdd livestock = LivestockUtility.WeakCopyLivestock(
                new LivestockBdd()
                {
                    CurrentHistoryDate = item.CurrentHistoryDate,
                    Deceased_Date = item.Deceased_Date,
                    Deceased_IdSpeciesReasonQualifier = item.Deceased_IdSpeciesReasonQualifier,
                    Deceased_IdSpeciesReason = item.Deceased_IdSpeciesReason,
                    Deceased_SpeciesReasonComment = item.Deceased_SpeciesReasonComment,
                    BreedingCategoryId = item.BreedingCategoryId,
                    Name = item.Name,
                    BirthDate = item.BirthDate,
                    Tags = item.Tags,
                    PermanentIdentifier = item.PermanentIdentifier,
                    IdentificationMethodId = item.IdentificationMethodId,
                    SexEvaluationMethodId = item.SexEvaluationMethodId,
                    BirthEvaluationMethodId = item.BirthEvaluationMethodId,
                    BreedId = item.BreedId,
                    SpeciesGpsId = item.SpeciesGpsId,
                    ProteinTypeId = item.ProteinTypeId,
                    Comment = item.Comment,
                    SpeciesSexId = item.SpeciesSexId,
                    Ring_ErrorCodeComment = item.Ring_ErrorCodeComment,
                    Ring_ErrorCode = item.Ring_ErrorCode,
                    Ring_MarkIdAppliedOn = item.Ring_MarkIdAppliedOn,
                    Ring_MarkComment = item.Ring_MarkComment,
                    Ring_MarkDate = item.Ring_MarkDate,
                    LastChangeDate = item.LastChangeDate,
                    LivestockExternalLinks = LivestockUtility.GetLivestockExternalLinks(item.LivestockExternalLinks),
                    LivestockWeights = LivestockUtility.GetLivestockWeights(item.LivestockWeights),
                    LivestockTests = LivestockUtility.GetLivestockTests(item.LivestockTests),
                    LivestockTreatmentsBefore = LivestockUtility.GetLivestockTreatments(item.LivestockTreatmentsBefore, false),
                    LivestockTreatmentsAfter = LivestockUtility.GetLivestockTreatments(item.LivestockTreatmentsAfter),
                    LivestockPhotos = LivestockUtility.GetLivestockPhotos(item.LivestockPhotos, isDeleteLocalPhotos, keepLivestockGuid)
                }
            );
            // LivestockLocalIds is set after the copy, so it lands on the object WeakCopyLivestock
            // returned rather than on the one built above.
            livestock.LivestockLocalIds = LivestockUtility.GetLivestockLocalIds(item.LivestockLocalIds);

            return livestock;
        }
    }
}
