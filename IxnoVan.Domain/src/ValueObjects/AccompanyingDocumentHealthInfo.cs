/*
 * Holds one animal's health record for an accompanying document, linked by identification; the
 * event date may be null and two booleans carry yes/no answers.
 */
using System;

namespace IxnoVan.Domain.ValueObjects
{
    public class AccompanyingDocumentHealthInfo
    {
        public string Identification { get; set; }

        public DateTime? EventDate { get; set; }

        public string RecentHealthProblem { get; set; }
        
        public string MedicamentName { get; set; }
        
        public Boolean IsMedicatedFood { get; set; }
        
        public Boolean IsWaitTimeValid { get; set; }
    }
}
