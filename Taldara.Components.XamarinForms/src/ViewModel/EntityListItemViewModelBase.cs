/*
 * Wraps one non-null entity for a list item. Replacing it through SetEntity notifies bindings of
 * every property, because the Entity setter is private.
 */
using System;

namespace Taldara.Components.XamarinForms.ViewModel
{
    public class EntityListItemViewModelBase<TEntity> : ViewModelBase
        where TEntity : class
    {
        TEntity _entity;

        public virtual TEntity Entity
        {
            get => _entity;
            private set => _entity = value;
        }

        public virtual void SetEntity(TEntity entity)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));

            _entity = entity;
            RaiseAllPropertyChanged();
        }
    }
}
