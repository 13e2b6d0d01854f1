/*
 * Tenant-scoped company record with an int key. It holds contact and address text, branding
 * fields, optional industry category, hub and client manager user ids, and the company's projects.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService;

/// <summary>
/// FullAuditedEntity brings creation, modification and deletion audit fields plus soft delete, so a
/// deleted company keeps its row with IsDeleted set.
/// </summary>
public class Company : FullAuditedEntity<int>, IMultiTenant
{
    public virtual Guid? TenantId { get; set; }

    public virtual string Name { get; set; }

    public virtual string LogoImage { get; set; }

    public virtual string LoginBackgroundColor { get; set; }

    public virtual string Addressline1 { get; set; }

    public virtual string Addressline2 { get; set; }

    public virtual string AddressCity { get; set; }

    public virtual string AddressState { get; set; }

    public virtual string AddressZip { get; set; }

    public virtual string CountryCode { get; set; }

    public virtual string Email1 { get; set; }

    public virtual string Email2 { get; set; }

    public virtual string Email3 { get; set; }

    public virtual string Website { get; set; }

    public virtual string Cid { get; set; }

    public virtual string Phone { get; set; }

    public virtual string Fax { get; set; }

    public virtual string Language { get; set; }

    public virtual string Status { get; set; }

    public virtual string LogoUploadedtoServer { get; set; }

    public virtual int? IndustryCategoryid { get; set; }

    public virtual string Profile { get; set; }

    public virtual string PrivateNotes { get; set; }

    public virtual long? Hubid { get; set; }

    public virtual Guid? ClientManagerUserId { get; set; }

    /// <summary>
    /// Inverse of Project.Company: each project's CompanyId points back here.
    /// </summary>
    public virtual ICollection<Project> Projects { get; set; }
}
