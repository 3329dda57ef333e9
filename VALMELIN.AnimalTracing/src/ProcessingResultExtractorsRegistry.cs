/*
 * Maps response types, keyed by full type name, to extractor instances that pull item processing
 * results out of a response object, and throws a ResponseException when any of those results is
 * not OK. The static constructor builds the map once, by scanning the exported types of the
 * assembly that defines ProcessingResult. The public scan methods can add more types or assemblies
 * later. A response whose type was never registered yields no results, so asserting on it passes
 * silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VALMELIN.AnimalTracing
{
	/// <summary>
	/// Registry class for all instances of the ProcessingResultExtractor&lt;T&gt;, which extract the ProcessingResult properties 
	/// from the response object. These are used by ProcessingResultExtractorsRegistry.AssertSuccessfulProcessingResults
	/// </summary>
	public abstract class ProcessingResultExtractorsRegistry
	{
		static ProcessingResultExtractorsRegistry()
		{
			// Get the type of our known generic extractor class
			_OpenGenericType = typeof(ProcessingResultExtractor<>);

			// The dictionary must exist before the scan below fills it.
			_Registry = new Dictionary<string, IProcessingResultExtractor>();

			ScanAndRegisterProcessingResultContainers();

		}
		private static readonly Type _OpenGenericType;
		private static Dictionary<string, IProcessingResultExtractor> _Registry;

		/// <summary>
		/// throws a ResponseException if at least one processing result is not successful
		/// </summary>
		public static void AssertSuccessfulProcessingResults<TResponse>(TResponse response, string titleForException = "AnimalTracing" )
		{
			if (response == null)
			{
				throw new ArgumentNullException("response");
			}

			AssertSuccessfulProcessingResults((object) response, titleForException);
		}
		public static void AssertSuccessfulProcessingResults(object instance, string titleForException = "AnimalTracing")
		{
			var results = GetProcessingResults(instance);

			// Materialises the sequence once, so the counts and the loop below do not enumerate
			// the extractor's result again.
			var processingResults = results as ItemProcessingResult[] ?? results.ToArray();
			if (processingResults?.Count() > 0)
			{
				var errorMessages = new List<string>();

				// A lone result gets an "Identifier: " prefix only when its identifier is not
				// blank, so identifier "" with description "X" gives "X". With several results the
				// prefix is always added, giving ": X".
				if (processingResults.Count() == 1)
				{
					var singleResult = processingResults.First();
					if (singleResult != null && singleResult.ProcessingResult.Code != (int)ProcessingResultCode.OK)
					{
                        var msg = (string.IsNullOrWhiteSpace(singleResult.Identifier) ? string.Empty : singleResult.Identifier + ": ") +
                                  singleResult.ProcessingResult.Description;
						errorMessages.Add(msg);
					}
				}
				else
				{
					foreach (var possibleErrorResult in processingResults)
					{
						// Null entries are skipped; any code other than OK counts as an error.
						if (possibleErrorResult != null && possibleErrorResult.ProcessingResult.Code != (int)ProcessingResultCode.OK)
						{
							var msg = possibleErrorResult.Identifier + ": " + possibleErrorResult.ProcessingResult.Description;
							errorMessages.Add(msg);
						}
					}
				}

				if (errorMessages.Count > 0)
				{
					// The title becomes the exception's ShortDescription, and all error messages
					// are joined, one per line, into its message.
					throw new ResponseException(titleForException, string.Join(Environment.NewLine, errorMessages), null);
				}
			}
		}

		public static IEnumerable<ItemProcessingResult> GetProcessingResults(object instance)
		{
			if (instance == null)
			{
				throw new ArgumentNullException("instance");
			}

			Type type = instance.GetType();

			return _Registry.ContainsKey(type.FullName)
				? _Registry[type.FullName].GetProcessingResult(instance)
				: new ItemProcessingResult[0];
		}

		private static void ScanAndRegisterProcessingResultContainers()
		{
			ScanAndRegisterProcessingResultContainers(typeof(VALMELIN.AnimalTracing.ProcessingResult).GetTypeInfo().Assembly);
		}

		public static void ScanAndRegisterProcessingResultContainers(Assembly assembly)
		{
			if (assembly == null)
			{
				throw new ArgumentNullException("assembly");
			}

			foreach (Type type in assembly.ExportedTypes)
			{
				ScanAndRegisterProcessingResultContainer(type);
			}
		}

		public static void ScanAndRegisterProcessingResultContainer<T>()
		{
			ScanAndRegisterProcessingResultContainer(typeof(T));
		}

		public static void ScanAndRegisterProcessingResultContainer(Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			// Types the extractor cannot process are skipped, and so are full names already
			// present, so scanning the same assembly twice adds nothing.
			if (!ProcessingResultExtractor.CanProcess(type) || _Registry.ContainsKey(type.FullName))
			{
				return;
			}

			// Closes ProcessingResultExtractor<> over the scanned type by reflection and creates
			// one shared instance per type.
			ProcessingResultExtractor instance = Activator.CreateInstance(_OpenGenericType.MakeGenericType(type)) as ProcessingResultExtractor;

			_Registry.Add(type.FullName, instance);
		}
	}
}
