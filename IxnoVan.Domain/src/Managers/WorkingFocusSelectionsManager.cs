/*
 * Builds the list of farm selections a user may work on, each with its registered species.
 * GetWorkingFocusSelectionsAsync has the list provider create the farm list and stops with
 * GuestRoleMissingException when the provider asks for a guest role. It then runs one species
 * lookup per farm and keeps only cattle or sheep farms. The lookups share the configuration
 * factory's single configuration, which is pointed at each farm in turn and restored afterwards.
 */
using Taldara.Components.OAuthClient.Extra.Abs;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Factory;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
    public class WorkingFocusSelectionsManager : IWorkingFocusSelectionsManager
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IConfigurationFactory _configurationFactory;
        private readonly IWorkingFocusListProvider _workingFocusListProvider;
        private readonly IRegisteredGeneraManager _registeredGeneraManager;

        public WorkingFocusSelectionsManager(IAuthenticationService authenticationService, IConfigurationFactory configurationFactory, IWorkingFocusListProvider workingFocusListProvider, IRegisteredGeneraManager registeredGeneraManager)
        {
            _authenticationService = authenticationService;
            _configurationFactory = configurationFactory;
            _workingFocusListProvider = workingFocusListProvider;
            _registeredGeneraManager = registeredGeneraManager;
        }

        /// <summary>
        /// Returns only the farms that list cattle or sheep among their registered species, ordered
        /// by VALMELIN number; it is empty when the species lookup fails.
        /// </summary>
        public virtual async Task<IEnumerable<WorkingFocusSelection>> GetWorkingFocusSelectionsAsync(string agateNumber, string prefixEnvironment)
        {
            // The provider's list must be created before IsGuestRoleRequired and List are read
            // below.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync<IWorkingFocusListProvider>(_workingFocusListProvider.CreateListAsync(), null);
            if (_workingFocusListProvider.IsGuestRoleRequired)
            {
                throw new GuestRoleMissingException();
            }
            var workingFocusSelections = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync<IEnumerable<WorkingFocusSelection>>(string.Empty,
                                                                                                                                      TryAssignAllGeneraAsync(_workingFocusListProvider.List, agateNumber, prefixEnvironment),
                                                                                                                                      null);
            return FilterWorkingFocusSelections(workingFocusSelections) ?? Enumerable.Empty<WorkingFocusSelection>();
        }

        /// <summary>
        /// Loads the registered species for each farm by switching the shared configuration to that
        /// farm's VALMELIN number before each lookup.
        /// </summary>
        protected virtual async Task<IEnumerable<WorkingFocusSelection>> TryAssignAllGeneraAsync(IEnumerable<WorkingFocusSelection> workingFocusSelections, string agateNumber, string prefixEnvironment)
        {
            // Captured so the finally block can put the user's configuration back after the
            // per-farm switches.
            var originalConfig = _configurationFactory.GetConfiguration();
            // One access token serves every lookup; a failure here lands in the catch below and
            // yields an empty list.
            var accessTokenAuthResult = await _authenticationService.GetAccessTokenAsync();
            var valmelinSelections = workingFocusSelections.ToList();
            var managerTasks = new List<Task>();
            try
            {
                var selections = new List<WorkingFocusSelection>();
                foreach (var workingFocusSelection in valmelinSelections)
                {
                        // Each call starts at once and runs synchronously up to its first
                        // unfinished await. The configuration is therefore set to this farm right
                        // before its GetGeneraAsync call starts, and the lookups then overlap.
                        async Task task()
                        {
                            _configurationFactory.CreateConfiguration(agateNumber, string.Empty, accessTokenAuthResult.Token, workingFocusSelection.ValmelinNumber, prefixEnvironment);
                            // A null species result counts as no species, so the filter later
                            // drops the farm.
                            var generaTypes = (await _registeredGeneraManager.GetGeneraAsync())?.ToList() ?? new List<VALMELIN.Domain.Enums.GenusType>();
                            // Continuations of the overlapping lookups can run on different
                            // threads, and List<T> is not thread-safe.
                            lock (selections)
                            {
                                selections.Add(new WorkingFocusSelectionGenera(workingFocusSelection, generaTypes).WorkingFocusSelection);
                            }
                        }

                        managerTasks.Add(task());
                }

                // If any lookup throws, WhenAll rethrows and the catch discards every result,
                // including the lookups that succeeded.
                await Task.WhenAll(managerTasks);

                // Ordered by VALMELIN number so the result does not depend on which lookup finished
                // first.
                return new List<WorkingFocusSelection>(selections.OrderBy(s => s.ValmelinNumber));
            }
            catch (System.Exception)
            {
                return new List<WorkingFocusSelection>();
            }
            finally
            {
                // Restores the captured agate number, password, token and VALMELIN number,
                // together with the prefixEnvironment argument rather than a captured environment.
                _configurationFactory.CreateConfiguration(originalConfig.AgateNumber, originalConfig.AgatePassword, originalConfig.AccessToken, originalConfig.VALMELINNumber, prefixEnvironment);
            }
        }

        protected virtual IEnumerable<WorkingFocusSelection> FilterWorkingFocusSelections(IEnumerable<WorkingFocusSelection> workingFocusSelections)
        {
            // For example, farms with species {Cattle} or {Sheep, Pig} are kept, while {Pig}, an
            // empty list or null are dropped.
            return workingFocusSelections .Where(selection => selection.Genera != null &&
                                                              selection.Genera.Any() && 
                                                              (selection.Genera.Contains(VALMELIN.Domain.Enums.GenusType.Cattle) ||
                                                               selection.Genera.Contains(VALMELIN.Domain.Enums.GenusType.Sheep)));
        }
    }
}
