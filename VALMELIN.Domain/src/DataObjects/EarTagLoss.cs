/*
 * An immutable record of a lost ear tag, validated on construction: a number must be given and at
 * least one ear must be flagged.
 */
using System;

namespace VALMELIN.Domain.DataObjects
{
    public class EarTagLoss
    {
        private string _earTagNumber;
        private bool _leftEar;
        private bool _rightEar;

        public string EarTagNumber { get => _earTagNumber; }

        public bool LeftEar { get => _leftEar;}

        public bool RightEar { get => _rightEar; }

        public EarTagLoss(string earTagNumber, bool leftEar, bool rightEar)
        {
            // Null, empty and whitespace-only numbers are all rejected.
            if (string.IsNullOrWhiteSpace(earTagNumber))
                throw new ArgumentException("Ear tag number must not be empty.", nameof(earTagNumber));

            // The combinations true/false, false/true and true/true are accepted; only both false
            // throws.
            if (!leftEar && !rightEar)
                throw new InvalidOperationException("Left ear and right ear must not be both false.");

            _earTagNumber = earTagNumber;
            _leftEar = leftEar;
            _rightEar = rightEar;
        }
    }
}
