using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    ///  Manager for the mobile contact
    /// </summary>
    public class MobileContactManager : IMobileContactManager
    {
        readonly IRepository<MobileContact> _mobileContactRepo;
        readonly IRepository<InseminatorContact> _inseminatorContactRepo;

        /// <summary>
        /// CTOR
        /// </summary>
        /// <inheritdoc />
        public MobileContactManager(IRepository<MobileContact> mobileContactRepo, IRepository<InseminatorContact> inseminatorContactRepo)
        {
            _mobileContactRepo = mobileContactRepo ?? throw new ArgumentNullException(nameof(mobileContactRepo));
            _inseminatorContactRepo = inseminatorContactRepo ?? throw new ArgumentNullException(nameof(inseminatorContactRepo));
        }

        /// <summary>
        /// GetSingleMobileContactAsync returns the single stored mobile contact
        /// or an empty mobile contact if none has been found
        /// </summary>
        /// <returns>MobileContact</returns>
        private async Task<MobileContact> GetSingleMobileContactAsync()
        {
            // All rows are read, because SaveSingleMobileContactAsync keeps the table to at most
            // one contact.
            MobileContact[] mobileContacts = await _mobileContactRepo.GetAsync(_ => true);

            // With no rows, a new MobileContact is returned so callers can read Number without a
            // null check. More than one row makes SingleOrDefault throw.
            return mobileContacts != null && mobileContacts.Length > 0 ? mobileContacts.SingleOrDefault() : new MobileContact();
        }

        /// <summary>
        /// Get mobileContact
        /// </summary>
        /// <returns>Mobile contact</returns>
        public virtual async Task<string> GetMobileContactAsync()
        {
            // Get mobile contact
            return (await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, GetSingleMobileContactAsync())).Number;
        }

        /// <summary>
        /// SaveSingleMobileContactAsync delete the old mobile contact and save the new one 
        /// </summary>
        private async Task SaveSingleMobileContactAsync(string mobileNumber)
        {
            // Deleting first keeps the single-row rule that GetSingleMobileContactAsync depends
            // on. If the create then fails, no contact remains stored.
            await _mobileContactRepo.DeleteAllAsync();

            await _mobileContactRepo.CreateAsync(new MobileContact() { Number = mobileNumber });
        }
        
        /// <summary>
        /// Save mobile contact
        /// </summary>
        /// <param name="mobileNumber"> The mobile number</param>
        public virtual async Task SaveMobileContactAsync(string mobileNumber)
        {
            // Errors from both the delete and the create go through IxnoVanWSExceptionHandler.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, SaveSingleMobileContactAsync(mobileNumber));
        }

        /// <summary>
        /// Merge the old inseminator contact with mobilecontact
        /// </summary>
        public virtual async Task MergeOldInseminatorContactAsync()
        {
            // Get the old inseminator contact
            var oldInseminatorContact = (await _inseminatorContactRepo.GetAsync(x => true))?.SingleOrDefault();

            // If the old inseminatorcontact is not null, save it to the new item mobileContact
            if (oldInseminatorContact != null)
            {
                // The old number replaces any existing mobile contact. The inseminator row is left
                // in place, so each call copies it again.
                await SaveSingleMobileContactAsync(oldInseminatorContact.TelephoneNumber);
            }
        }
    }
}
