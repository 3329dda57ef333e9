/*
 * Immutable pair of PDF bytes and an optional document id, both set once in the constructor; the
 * array reference is stored as given, not copied.
 */
using System;

namespace IxnoVan.Domain.ValueObjects
{
    public class AccompanyingDocumentValue
    {
        public AccompanyingDocumentValue(byte[] pdfDocumentData, Guid? documentId)
        {
            PdfDocumentData = pdfDocumentData;
            DocumentId = documentId;
        }

        public byte[] PdfDocumentData { get; }

        public Guid? DocumentId { get; }
    }
}
