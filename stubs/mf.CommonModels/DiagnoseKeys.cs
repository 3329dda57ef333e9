// Stand-in for the outside library mf.CommonModels that IDiagnosisUtility (IxnoVan.Localizations) imports: the
// catalogue of the diagnosis keys. Each organ system has its simple findings, the udder and the
// musculoskeletal system their finding locations, and a simple finding may have extended findings
// with their finding details. Codes and texts are the plainest that let every branch of the
// treatment registry run; they are not the real key set.
using System.Collections.Generic;
using mf.CommonModels.Enum;
using mf.CommonModels.Models;

namespace mf.CommonModels.Enum
{
    /// <summary>How an organ system's finding locations are chosen: plain (the udder's quarters) or on the limbs.</summary>
    public enum FindingLocationKind
    {
        Conventional,
        Musculoskeletal
    }
}

namespace mf.CommonModels.Models
{
    /// <summary>A coded entry of the diagnosis keys: a finding location or a finding detail.</summary>
    public class DiagnoseKeysItem
    {
        public int Code { get; set; }

        public string Description { get; set; }
    }

    /// <summary>A simple finding, with the extended findings that may detail it.</summary>
    public class DiagnoseKeysSimpleFinding : DiagnoseKeysItem
    {
        public IReadOnlyList<DiagnoseKeysExtendedFinding> ExtendedFindings { get; set; } = new DiagnoseKeysExtendedFinding[0];
    }

    /// <summary>An extended finding and the finding details that can be chosen with it.</summary>
    public class DiagnoseKeysExtendedFinding : DiagnoseKeysItem
    {
        public IReadOnlyList<DiagnoseKeysItem> FindingDetails { get; set; } = new DiagnoseKeysItem[0];
    }

    /// <summary>An organ system of the diagnosis keys, with its simple findings and finding locations.</summary>
    public class DiagnoseKeysOrganSystem : DiagnoseKeysItem
    {
        public IReadOnlyList<DiagnoseKeysSimpleFinding> SimpleFindings { get; set; } = new DiagnoseKeysSimpleFinding[0];

        public IReadOnlyList<DiagnoseKeysItem> FindingLocations { get; set; } = new DiagnoseKeysItem[0];

        public FindingLocationKind FindingLocationKind { get; set; }
    }
}

namespace mf.CommonModels.EnumClasses
{
    /// <summary>The diagnosis keys: every organ system, ordered by code.</summary>
    public static class DiagnoseKeys
    {
        public static IReadOnlyList<DiagnoseKeysOrganSystem> OrganSystems { get; } = new[]
        {
            OrganSystem(1, "General condition", Finding(101, "Fever"), Finding(102, "Loss of appetite")),
            new DiagnoseKeysOrganSystem
            {
                Code = 2, Description = "Udder",
                SimpleFindings = new[]
                {
                    Finding(201, "Mastitis", Extended(1, "Milk appearance", "Flakes", "Watery", "Bloody")),
                    Finding(202, "Teat injury")
                },
                FindingLocations = Items("Front left", "Front right", "Rear left", "Rear right")
            },
            new DiagnoseKeysOrganSystem
            {
                Code = 3, Description = "Claws and limbs",
                SimpleFindings = new[]
                {
                    Finding(301, "Lameness", Extended(2, "Claw disease", "Sole ulcer", "Digital dermatitis", "White line disease")),
                    Finding(302, "Joint swelling")
                },
                FindingLocations = Items("Front left", "Front right", "Hind left", "Hind right"),
                FindingLocationKind = FindingLocationKind.Musculoskeletal
            },
            OrganSystem(4, "Fertility", Finding(401, "Retained placenta"), Finding(402, "Metritis")),
            OrganSystem(5, "Metabolism", Finding(501, "Milk fever"), Finding(502, "Ketosis")),
            OrganSystem(6, "Digestion", Finding(601, "Diarrhoea"), Finding(602, "Bloat")),
            OrganSystem(7, "Respiration", Finding(701, "Cough"), Finding(702, "Pneumonia")),
            OrganSystem(8, "Skin", Finding(801, "Mange"), Finding(802, "Wound"))
        };

        static DiagnoseKeysOrganSystem OrganSystem(int code, string description, params DiagnoseKeysSimpleFinding[] simpleFindings) =>
            new DiagnoseKeysOrganSystem { Code = code, Description = description, SimpleFindings = simpleFindings };

        static DiagnoseKeysSimpleFinding Finding(int code, string description, params DiagnoseKeysExtendedFinding[] extendedFindings) =>
            new DiagnoseKeysSimpleFinding { Code = code, Description = description, ExtendedFindings = extendedFindings };

        static DiagnoseKeysExtendedFinding Extended(int code, string description, params string[] findingDetails) =>
            new DiagnoseKeysExtendedFinding { Code = code, Description = description, FindingDetails = Items(findingDetails) };

        /// <summary>Entries coded 1, 2, ... in the order given.</summary>
        static DiagnoseKeysItem[] Items(params string[] descriptions)
        {
            var items = new DiagnoseKeysItem[descriptions.Length];
            for (int i = 0; i < descriptions.Length; i++)
                items[i] = new DiagnoseKeysItem { Code = i + 1, Description = descriptions[i] };
            return items;
        }
    }
}
