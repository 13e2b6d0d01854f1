/*
 * Category entity with an int key, creation auditing, soft delete and a tenant id. Categories form
 * a tree through a parent reference and a child collection, and they group projects.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService;

public class Category : CreationAuditedEntity<int>, ISoftDelete, IMultiTenant
{
    public virtual Guid? TenantId { get; set; }

    public virtual bool IsDeleted { get; set; }

    public virtual string CategoryName { get; set; }

    public virtual string CategoryColor { get; set; }

    /// <summary>
    /// Null when the category has no parent.
    /// </summary>
    public virtual int? ParentCategoryId { get; set; }

    public virtual Category ParentCategory { get; set; }

    public virtual ICollection<Category> SubCategories { get; set; }

    public virtual ICollection<Project> Projects { get; set; }
}
