/*
 * Holds the current working-focus selection: valmelin number, focus type, genus, genera and
 * memberships; the label-base managers read CurrentValmelinNumber from it when building requests.
 * InitAsync seeds the selection from the working-focus order's primary values and loads
 * memberships through the Repo-keyed strategy. SetStatusAsync replaces the selection from a user
 * choice and loads memberships through the Service-keyed strategy. CurrentValmelinNumber stays
 * null until one of them runs or it is set directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;
namespace IxnoVan.Domain.Managers
{
    public class ValmelinNumberSelectionStatus : IValmelinNumberSelectionStatus
    {
        /// <summary>
        /// Used to resolve the keyed membership-fetching strategy each time one is needed.
        /// </summary>
        readonly ILifetimeScope _iocScope;
        readonly IWorkingFocusOrder _workingFocusOrder;

        public ValmelinNumberSelectionStatus( IWorkingFocusOrder workingFocusOrder, ILifetimeScope iocScope )
        {
            _iocScope = iocScope;
            _workingFocusOrder = workingFocusOrder;
        }

        public virtual int? CurrentValmelinNumber { get; set; }

        /// <summary>
        /// Returns false when no valmelin number is selected; otherwise the working-focus order
        /// decides.
        /// </summary>
        public virtual bool IsCurrentValmelinNumberPrimary
        {
            get
            {
                if ( CurrentValmelinNumber.HasValue )
                {
                    return _workingFocusOrder.IsPrimaryValmelinNumber( CurrentValmelinNumber.Value );
                }
                return false;
            }
        }

        public virtual WorkingFocusType? WorkingFocusType { get; set; }
        public virtual Genus? CurrentGenus { get; set; }
        public virtual IEnumerable<Genus> Genera { get; set; }
        public virtual bool HasZoMembership { get; set; }
        public virtual IEnumerable<ZoMembership> ZoMemberships { get; set; }

        public virtual async Task InitAsync()
        {
            CurrentValmelinNumber = _workingFocusOrder.PrimaryValmelinNumber;
            WorkingFocusType = _workingFocusOrder.WorkingFocusType;
            CurrentGenus = _workingFocusOrder.Genus;
            var zoMembershipFetchingStrategy = _iocScope.ResolveKeyed<IZoMembershipsFetchingStrategy>( ZoMembershipsFetchingStrategyEnum.Repo );
            ZoMemberships = (await zoMembershipFetchingStrategy.GetAsync()).Values;
            // A null Values leaves HasZoMembership false instead of throwing.
            HasZoMembership = ZoMemberships?.Any() ?? false;
        }

        /// <summary>
        /// For a foreign animal, returns the enum's default value whatever the selection. Otherwise
        /// returns the stored type, or the enum default when none is set.
        /// </summary>
        public virtual WorkingFocusType GetWorkingFocusType( bool foreignAnimal )
        {
            return foreignAnimal ? default( VALMELIN.AnimalTracing.WorkingFocusType ) : WorkingFocusType.GetValueOrDefault();
        }

        public virtual async Task SetStatusAsync( WorkingFocusSelection workingFocusSelection )
        {
            // A missing number becomes -1 before the primary check. For example, a selection with
            // a null ValmelinNumber that the order does not treat as primary sets
            // CurrentValmelinNumber to -1, not null.
            var valmelinNumber = workingFocusSelection.ValmelinNumber ?? -1;
            // When the number is primary, the working-focus order's primary number, focus type and
            // genus replace the selection's own values; otherwise the selection's values are used
            // as given.
            CurrentValmelinNumber = _workingFocusOrder.IsPrimaryValmelinNumber( valmelinNumber ) ? _workingFocusOrder.PrimaryValmelinNumber : valmelinNumber;
            WorkingFocusType = _workingFocusOrder.IsPrimaryValmelinNumber( valmelinNumber ) ? _workingFocusOrder.WorkingFocusType : workingFocusSelection.WorkingFocusType;
            CurrentGenus = _workingFocusOrder.IsPrimaryValmelinNumber( valmelinNumber ) ? _workingFocusOrder.Genus : workingFocusSelection.GenusType;
            // Genera is set only here; InitAsync leaves it unchanged.
            Genera = workingFocusSelection.ToDomainGenera;
            // Unlike InitAsync, this loads memberships through the Service-keyed strategy rather
            // than the Repo-keyed one.
            var zoMembershipFetchingStrategy = _iocScope.ResolveKeyed<IZoMembershipsFetchingStrategy>( ZoMembershipsFetchingStrategyEnum.Service );
            ZoMemberships = (await zoMembershipFetchingStrategy.GetAsync()).Values;
            HasZoMembership = ZoMemberships?.Any() ?? false;
        }
    }
}
