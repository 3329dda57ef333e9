/*
 * Finds, by reflection, where a data-contract type keeps its ProcessingResult and reads those
 * results out of instances. The generic extractor's constructor scans TData once, depth-first
 * through public instance properties. It records a property path and whether that path ends in one
 * result or passes through a collection whose elements each carry one. Each GetProcessingResult
 * call then walks that stored path with getter invocations, so _scanResult is fixed after
 * construction and shared by all calls. The non-generic base supplies the type tests that decide
 * which types the scan may enter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace VALMELIN.AnimalTracing
{
    public abstract class ProcessingResultExtractor
        : IProcessingResultExtractor
    {
        /// <summary>
        /// Outcome of the constructor's scan. PropertyPathList is built leaf-first during recursion
        /// and reversed afterwards, so it ends up running from a property of TData down to the
        /// ProcessingResult property. ItemErrorIdentifierProperty is set only for Multiple.
        /// </summary>
        protected class ScanResult
        {
            public ProcessingResultExtractor.ContainerType ContainerType;
            public List<PropertyInfo> PropertyPathList = new List<PropertyInfo>();
            public PropertyInfo ItemErrorIdentifierProperty;
        }

        /// <summary>
        /// None means no ProcessingResult was reachable, Single means the path ends in one result,
        /// and Multiple means one step of the path is a collection and the last property is read on
        /// each of its elements.
        /// </summary>
        protected enum ContainerType
        {
            None,
            Single,
            Multiple
        }

        public abstract IEnumerable<ItemProcessingResult> GetProcessingResult(Object instance);

        /// <summary>
        /// Open generic definition, compared against GetGenericTypeDefinition to spot
        /// IEnumerable&lt;T&gt; on a property type or its interfaces.
        /// </summary>
        protected static readonly Type _IEnumerableGenericType = typeof(IEnumerable<>);

        /// <summary>
        /// Properties are matched on this exact type, so a property typed as a subclass of
        /// ProcessingResult is not treated as a result.
        /// </summary>
        protected static readonly Type _ProcessingResultType = typeof(ProcessingResult);

        protected static readonly Type _StringType = typeof(String);
        protected static readonly Type _DecimalType = typeof(Decimal);
        protected static readonly Type _DateTimeType = typeof(DateTime);

        protected static bool IsDataContract(Type type)
        {
            if (type == null)
                throw new ArgumentNullException(@"type");
            DataContractAttribute tDataContractAttribute = type.GetTypeInfo().GetCustomAttribute<DataContractAttribute>(true);
            if (tDataContractAttribute == null)
                return false;
            return true;
        }

        protected static bool IsPrimitiveDataType(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");
            // IsPrimitive covers bool, char and the built-in numeric types; string, decimal and
            // DateTime are not primitive but are treated as leaf values here too.
            if (type.GetTypeInfo().IsPrimitive || type == _StringType || type == _DecimalType || type == _DateTimeType)
                return true;
            return false;
        }

        protected static IEnumerable<PropertyInfo> GetPublicInstanceProperties(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");
            TypeInfo tTypeInfo = type.GetTypeInfo();
            // GetRuntimeProperties also returns inherited and non-public properties, so visibility
            // is decided by the accessors: a property with a getter is kept only if that getter is
            // public and non-static, and the setter is consulted only when there is no getter.
            return
                type.GetRuntimeProperties()
                    .Where(
                        prop =>
                        {
                            var tGetMethod = prop.GetMethod;
                            var tSetMethod = prop.SetMethod;
                            if (tGetMethod != null)
                            {
                                return tGetMethod.IsPublic && !tGetMethod.IsStatic;
                            }
                            else if (tSetMethod != null)
                            {
                                return tSetMethod.IsPublic && !tSetMethod.IsStatic;
                            }
                            return false;
                        });
        }

        public static bool CanProcess<T>()
        {
            return CanProcess(typeof(T));
        }

        /// <summary>
        /// A type is scannable only if it is not a leaf value (see IsPrimitiveDataType) and carries
        /// DataContractAttribute; the scan quietly skips any other type, while the generic
        /// constructor rejects it.
        /// </summary>
        public static bool CanProcess(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");
            if (IsPrimitiveDataType(type))
                return false;
            if (IsDataContract(type) == false)
                return false;
            return true;
        }
    }

    public class ProcessingResultExtractor<TData>
        : ProcessingResultExtractor
        , IProcessingResultExtractor
    {
        private Type _type;
        private ScanResult _scanResult;
        /// <summary>
        /// Types on the current recursive scan path, so a type that reaches itself through its own
        /// properties (a property of type A on A) stops instead of recursing forever; element-type
        /// scans with recursive false do not use it.
        /// </summary>
        private readonly HashSet<Type> _typesBeingScanned = new HashSet<Type>();

        public IEnumerable<ItemProcessingResult> GetProcessingResult(TData instance)
        {
            if (instance == null)
                throw new ArgumentNullException(@"instance");

            List<ProcessingResult> tProcessingResult = new List<ProcessingResult>();

            //CONSIDERATION: We could optimize this by creating a delegate chain , but I am not sure 
            //if its worth it for the small task of stepping thru a few properties.
            if (_scanResult.PropertyPathList.Count < 1)
            {
                // No ProcessingResult was found during the scan, so the result is a one-element
                // array whose only entry is null, not an empty sequence.
                return new ItemProcessingResult[1];
            }

            List<PropertyInfo> ptr_PropertyList = _scanResult.PropertyPathList;
            Object tCurrent = instance;
            switch (_scanResult.ContainerType)
            {
                // The whole path is plain properties; a null anywhere along it stops the walk and
                // yields the same array holding one null entry.
                case ContainerType.Single:
                    foreach (PropertyInfo prop in ptr_PropertyList)
                    {
                        if (tCurrent == null)
                            break;
                        MethodInfo tPropGetMethod = prop.GetMethod;
                        if (tPropGetMethod == null)
                            throw new Exception("Could not reference the [Get] accessor for property " + prop.Name + " of Type " + tCurrent.GetType().FullName);
                        tCurrent = tPropGetMethod.Invoke(tCurrent, null);
                    }
                    if (tCurrent == null)
                        return new ItemProcessingResult[1];

                    var tSingleProcessingResult = tCurrent as ProcessingResult;
                    // Identifier stays null for a single result because there is no element to
                    // name it by.
                    if (tSingleProcessingResult != null)
                        return
                            new[] { new ItemProcessingResult { ProcessingResult = tSingleProcessingResult } };
                    else
                        throw new Exception("Ending object is of Type " + tCurrent.GetType().FullName);
                case ContainerType.Multiple:
                    {
                        // All but the last property lead to the collection; the last property
                        // belongs to the element type and is applied to each element below, so a
                        // path [Animals, Result] walks only Animals here.
                        for (int tCurrentIndex = 0; tCurrentIndex < ptr_PropertyList.Count - 1; tCurrentIndex++)
                        {
                            PropertyInfo prop = ptr_PropertyList[tCurrentIndex];
                            if (tCurrent == null)
                                break;
                            MethodInfo tPropGetMethod = prop.GetMethod;
                            if (tPropGetMethod == null)
                                throw new Exception("Could not reference the [Get] accessor for property " + prop.Name + " of Type " + tCurrent.GetType().FullName);
                            tCurrent = tPropGetMethod.Invoke(tCurrent, null);
                        }
                        if (tCurrent == null)
                            return new ItemProcessingResult[1];

                        var tMultipleProcessingResult = tCurrent as System.Collections.IEnumerable;
                        if (tMultipleProcessingResult != null)
                        {
                            var ptr_lastProperty = ptr_PropertyList.Last();
                            var tErrorIdentifierGetMethod = _scanResult.ItemErrorIdentifierProperty.GetMethod;
                            var tPropValueGetMethod = ptr_PropertyList.Last().GetMethod;
                            if (tPropValueGetMethod == null)
                                throw new Exception(@"Could not reference the [Get] accessor for property " + ptr_lastProperty.Name + " of Type " + ptr_lastProperty.DeclaringType.FullName);

                            var tResult = new List<ItemProcessingResult>();
                            foreach (var item in tMultipleProcessingResult)
                            {
                                // Null elements, and below, elements whose result is null, are
                                // skipped, so the returned array may be shorter than the
                                // collection or empty.
                                if (item == null)
                                    continue;

                                // The identifier is the element's value of the property found
                                // during the scan, as text, or empty when that value is null.
                                var tErrorIdentifier = tErrorIdentifierGetMethod.Invoke(item, null)?.ToString() ?? String.Empty;
                                var x = tPropValueGetMethod.Invoke(item, null);
                                if (x != null)
                                {
                                    var tPropResult = x as ProcessingResult;
                                    if (tPropResult != null)
                                        tResult.Add(new ItemProcessingResult { Identifier = tErrorIdentifier, ProcessingResult = tPropResult });
                                    else
                                        throw new Exception("Value from item is of Type " + x.GetType().FullName + " from property " + ptr_lastProperty.Name);
                                }
                            }
                            return tResult.ToArray();
                        }
                        else
                            throw new Exception(String.Format("Target object for {0}.{1} is of Type {2}", nameof(ContainerType), ContainerType.Multiple, tCurrent.GetType().FullName));
                    }
            }

            return null;
        }

        public override IEnumerable<ItemProcessingResult> GetProcessingResult(Object instance)
        {
            if (instance == null)
                throw new ArgumentNullException("instance");
            var tType = instance.GetType();
            // Requires the exact runtime type TData; an instance of a derived type is rejected
            // even though the cast below would succeed.
            if (tType != _type)
                throw new System.InvalidOperationException("An instance of Type " + tType.FullName + " was passed to an instance of ProcessingResultExtractor<" + _type.FullName + ">.");
            return GetProcessingResult((TData)instance);
        }

        public ProcessingResultExtractor()
        {
            if (CanProcess<TData>() == false)
                throw new System.InvalidOperationException("Cannot process Type " + typeof(TData).FullName + ".");
            _type = typeof(TData);
            _scanResult = new ScanResult();
            this.ScanForProcessingResultProperty(_type, _scanResult);
            // The scan appends each property after its recursive call returns, so the list comes
            // out leaf-first; reversing gives the root-to-leaf order that GetProcessingResult
            // walks.
            _scanResult.PropertyPathList.Reverse();
        }

        void ScanForProcessingResultProperty(Type type, ScanResult scanResult, Boolean recursive = true)
        {
            if (scanResult == null)
                throw new ArgumentNullException("scanResult");
            if (CanProcess(type) == false)
                return;
            if (recursive && _typesBeingScanned.Add(type) == false)
                return;
            var tAllPublicInstanceProperties = GetPublicInstanceProperties(type);
            var tHasProcessingResult = false;
            {
                var tProcessingResultProps = tAllPublicInstanceProperties.Where(prop => prop.PropertyType == _ProcessingResultType).ToArray();
                if (tProcessingResultProps.Length > 0)
                {
                    // More than one result property on a type is ambiguous and aborts the scan.
                    if (tProcessingResultProps.Length > 1)
                        throw new Exception("The Type " + type.FullName + " has more than one property of Type " + _ProcessingResultType.FullName);
                    tHasProcessingResult = true;
                }
            }

            // Element types of collections are checked only for a direct result property, not
            // searched deeper.
            if (recursive == false)
            {
                if (tHasProcessingResult)
                {
                    scanResult.ContainerType = ContainerType.Single;
                    scanResult.PropertyPathList.Add(tAllPublicInstanceProperties.Where(prop => prop.PropertyType == _ProcessingResultType).ToArray()[0]);
                }
                return;
            }

            // Nested properties are searched before this type's own result property, and the first
            // hit in property order ends the search, so a nested result wins over a direct one.
            foreach (var prop in tAllPublicInstanceProperties.Except(tAllPublicInstanceProperties.Where(prop => prop.PropertyType == _ProcessingResultType).ToArray()))
            {
                // Indexers are skipped because their getters need arguments.
                if ((prop.GetIndexParameters()?.Length ?? 0) == 0)
                {
                    var tPropertyType = prop.PropertyType;
                    // The property type itself is added because, when it is IEnumerable<T>
                    // directly, ImplementedInterfaces does not list it.
                    var tTypeInterfaceList = tPropertyType.GetTypeInfo().ImplementedInterfaces.Concat(new[] { tPropertyType });
                    foreach (var iface in tTypeInterfaceList)
                    {
                        if (iface.IsConstructedGenericType && (iface.GetGenericTypeDefinition() == _IEnumerableGenericType))
                        {
                            var tGenericArgument = iface.GenericTypeArguments[0];
                            // The element type is scanned without recursion; a string property
                            // reaches here as IEnumerable<char>, and char fails CanProcess, so
                            // nothing is recorded.
                            ScanForProcessingResultProperty(tGenericArgument, scanResult, false);
                            if (scanResult.ContainerType != ContainerType.None)
                            {
                                if (scanResult.ContainerType == ContainerType.Multiple)
                                    throw new Exception(@"Multi-level multiplicity of properties containing ProcessingResult properties is not yet supported.");
                                scanResult.ContainerType = ContainerType.Multiple;
                                // The element's result property was added by the call above, so
                                // the collection property goes after it: Report.Animals of type
                                // List<Animal> with Animal.Result gives [Result, Animals],
                                // reversed later to [Animals, Result].
                                scanResult.PropertyPathList.Add(prop);
                                // Candidate names for the per-element identifier; the first one
                                // present on the element type is used, and none present aborts the
                                // scan.
                                string[] ptr_nameList = new string[] { @"EarTagNumber" };
                                foreach (var name in ptr_nameList)
                                    if ((scanResult.ItemErrorIdentifierProperty = tGenericArgument.GetRuntimeProperty(name)) != null)
                                        break;
                                if (scanResult.ItemErrorIdentifierProperty == null)
                                    throw new Exception(@"Item error identifier property (" + String.Join(", ", ptr_nameList) + ") for Type " + tGenericArgument.FullName + " was not found.");
                                return;
                            }
                        }
                    }
                    // Otherwise descend into the property's own type and, on success, append this
                    // property behind the deeper ones.
                    ScanForProcessingResultProperty(tPropertyType, scanResult);
                    if (scanResult.ContainerType != ContainerType.None)
                    {
                        scanResult.PropertyPathList.Add(prop);
                        return;
                    }
                }
            }

            if (tHasProcessingResult)
            {
                scanResult.ContainerType = ContainerType.Single;
                scanResult.PropertyPathList.Add(tAllPublicInstanceProperties.Where(prop => prop.PropertyType == _ProcessingResultType).ToArray()[0]);
            }
            // Reached only when nothing was found under this type, so the type can be scanned
            // again when another branch reaches it.
            _typesBeingScanned.Remove(type);
        }
    }
}
