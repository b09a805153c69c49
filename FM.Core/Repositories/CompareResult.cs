namespace FM.Core.Repositories
{
    using System.Collections.Generic;

    /// <summary>
    /// What PatientRepository.CompareObjectsAndEntities found between stored rows and the objects to store: the
    /// rows no object matches any more, and each object with the row it updates (null for a new one).
    /// </summary>
    public class CompareResult<TEntity, TObject>
    {
        public CompareResult(IEnumerable<TEntity> entitiesToDelete, IEnumerable<CompareResultAddOrRemove<TEntity, TObject>> objectsToAddOrUpdate)
        {
            this.EntitiesToDelete = entitiesToDelete;
            this.ObjectsToAddOrUpdate = objectsToAddOrUpdate;
        }

        public IEnumerable<TEntity> EntitiesToDelete { get; }

        public IEnumerable<CompareResultAddOrRemove<TEntity, TObject>> ObjectsToAddOrUpdate { get; }
    }

    /// <summary>
    /// One object to store and the stored row it updates; ExistingEntity is null when the object is new.
    /// </summary>
    public class CompareResultAddOrRemove<TEntity, TObject>
    {
        public CompareResultAddOrRemove(TObject updatedObject, TEntity existingEntity)
        {
            this.UpdatedObject = updatedObject;
            this.ExistingEntity = existingEntity;
        }

        public TObject UpdatedObject { get; }

        public TEntity ExistingEntity { get; }
    }
}
