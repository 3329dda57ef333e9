/*
 * Keeps the logged-in user in memory and in a repository, so other managers can read CurrentUser.
 * InitializeAsync restores a stored record at start-up. SetCurrentUserAsync replaces all stored
 * records with at most one.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Domain service that holds currently logged user info
    /// </summary>
    public class CurrentLoginUserInfo : ICurrentLoginUserInfo
    {
        private readonly IRepository<UserInfo> _userInfoRepository;

        /// <summary>
        /// Constructor for <see cref="CurrentLoginUserInfo"/>
        /// </summary>
        /// <param name="userInfoRepository">UserInfo CRUD repository</param>
        public CurrentLoginUserInfo(IRepository<UserInfo> userInfoRepository)
        {
            _userInfoRepository = userInfoRepository ?? throw new ArgumentNullException(nameof(userInfoRepository));
        }

        /// <inheritdoc />
        public virtual UserInfo CurrentUser { get; set; }

        /// <inheritdoc />
        public virtual async Task<ICurrentLoginUserInfo> InitializeAsync()
        {
            // If several records are stored, the last one returned wins; an empty repository
            // leaves CurrentUser unchanged, possibly null.
            var userInfo = (await _userInfoRepository.GetAsync(_ => true)).LastOrDefault();
            if (userInfo != null)
            {
                CurrentUser = userInfo;
            }

            return this;
        }

        /// <inheritdoc />
        public virtual async Task<ICurrentLoginUserInfo> SetCurrentUserAsync(UserInfo userInfo)
        {
            // Storage is cleared before the new user is written, so passing null clears the user
            // both in memory and in storage.
            await _userInfoRepository.DeleteAllAsync();
            CurrentUser = null;

            if (userInfo != null)
            {
                await _userInfoRepository.CreateAsync(userInfo);
                // CurrentUser is set only after the create call completes, so a failed write
                // leaves it null.
                CurrentUser = userInfo;
            }

            return this;
        }
    }
}
