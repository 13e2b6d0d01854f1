// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System;
using System.Collections.Generic;
using Volo.Abp.Data;

namespace Volo.Abp.Domain.Entities
{
    public interface IEntity
    {
        object[] GetKeys();
    }

    public abstract class Entity : IEntity
    {
        public abstract object[] GetKeys();
    }

    public abstract class Entity<TKey> : Entity
    {
        public virtual TKey Id { get; protected set; }

        public override object[] GetKeys()
        {
            return new object[] { Id };
        }
    }

    public interface IHasConcurrencyStamp
    {
        string ConcurrencyStamp { get; }
    }

    public interface ISoftDelete
    {
        bool IsDeleted { get; }
    }
}

namespace Volo.Abp.Domain.Entities.Auditing
{
    public interface IHasCreationTime
    {
        /// <summary>
        /// Unlike ABP, whose interface has only a getter, this stub gives the property a public
        /// setter, and the AbpDbContext stub writes CreationTime through it.
        /// </summary>
        DateTime CreationTime { get; set; }
    }

    public abstract class CreationAuditedEntity<TKey> : Entity<TKey>, IHasCreationTime
    {
        public virtual DateTime CreationTime { get; set; }

        public virtual Guid? CreatorId { get; set; }
    }

    public abstract class FullAuditedEntity<TKey> : CreationAuditedEntity<TKey>, ISoftDelete
    {
        public virtual DateTime? LastModificationTime { get; set; }

        public virtual Guid? LastModifierId { get; set; }

        public virtual bool IsDeleted { get; set; }

        public virtual Guid? DeleterId { get; set; }

        public virtual DateTime? DeletionTime { get; set; }
    }

    public abstract class FullAuditedAggregateRoot<TKey> : FullAuditedEntity<TKey>, IHasExtraProperties, IHasConcurrencyStamp
    {
        public virtual Dictionary<string, object> ExtraProperties { get; protected set; } = new();

        public virtual string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString("N");
    }
}
