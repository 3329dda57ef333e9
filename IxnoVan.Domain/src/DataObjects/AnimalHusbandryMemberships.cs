/*
 * Wraps a list of breeding-organization memberships and answers lookups on it by PrgId: whether an
 * id is present, the description for an id, and the id and description of the first entry. Items
 * starts as an empty sequence, so lookups on a new instance return null or an empty string instead
 * of failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVan.Domain.DataObjects
{
    public class AnimalHusbandryMemberships
    {
        public virtual IEnumerable<AnimalHusbandryMembershipItem> Items { get; set; } = Enumerable.Empty<AnimalHusbandryMembershipItem>();

        /// <summary>
        /// Returns the id unchanged when some item has that PrgId, and null otherwise. On an empty
        /// list All is true, so the result is null.
        /// </summary>
        public virtual int? Find(int selectedId)
        {
            if(this.Items.All(m => m.PrgId != selectedId))
            {
                return null;
            }

            return selectedId;
        }

        /// <summary>
        /// A null selectedId matches no item because PrgId is not nullable, so the result is null,
        /// as it is when no item matches.
        /// </summary>
        public virtual string GetBreedingOrganizationDescription(int? selectedId)
        {
            return this.Items.
                FirstOrDefault(m => m.PrgId == selectedId)?.BreedingOrganizationDesc;
        }

        public virtual bool HasBreedingOrganizationMembership
        {
            get { return this.Items.Any(); }
        }


        public virtual int? FirstBreedingOrganisationId
        {
            get
            {
                if (!this.Items.Any())
                {
                    return null;
                }

                // This is the first item in sequence order, not the lowest id.
                return this.Items.First().PrgId;
            }
        }

        public virtual string FirstBreedingOrganisationDesc
        {
            get
            {
                if (!this.Items.Any())
                {
                    return String.Empty;
                }

                return this.Items.First().BreedingOrganizationDesc;
            }
        }



    }

    public class AnimalHusbandryMembershipItem
    {
        public int PrgId { get; set; }

        public string BreedingOrganizationDesc { get; set; }
    }
}
