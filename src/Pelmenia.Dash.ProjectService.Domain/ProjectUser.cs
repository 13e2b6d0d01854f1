/*
 * Per-user membership row for a project within a tenant, identified by the pair of project id and
 * user id. It holds nullable permission flags for what the member may add, view or manage. It also
 * has a few non-nullable flags such as observing and starring, the last activity time and creation
 * data.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService;

/// <summary>
/// IHasCreationTime lets ABP fill CreationTime when the row is inserted.
/// </summary>
public class ProjectUser : Entity, IHasCreationTime, IMultiTenant
{
    public virtual int ProjectId { get; set; }

    public virtual Guid UserId { get; set; }

    /// <summary>
    /// A null permission is neither granted nor denied here; a test like CanAddFiles == true treats
    /// it as not granted.
    /// </summary>
    public virtual bool? CanAccessInvoiceTracking { get; set; }

    public virtual bool? CanAddFiles { get; set; }

    public virtual bool? CanAddForms { get; set; }

    public virtual bool? CanAddLinks { get; set; }

    public virtual bool? CanAddMessages { get; set; }

    public virtual bool? CanAddMilestones { get; set; }

    public virtual bool? CanAddNotebooks { get; set; }

    public virtual bool? CanAddProjectUpdates { get; set; }

    public virtual bool? CanAddRisks { get; set; }

    public virtual bool? CanAddTasklists { get; set; }

    public virtual bool? CanAddTasks { get; set; }

    /// <summary>
    /// Non-nullable, unlike the other permissions, so it is false unless set.
    /// </summary>
    public virtual bool CanEditAllTasks { get; set; }

    public virtual bool? CanLogTime { get; set; }

    public virtual bool? CanManageCustomFields { get; set; }

    public virtual bool? CanManageProjectBudget { get; set; }

    public virtual bool? CanManageRates { get; set; }

    public virtual bool? CanManageSchedule { get; set; }

    public virtual bool? CanReceiveEmailNotifications { get; set; }

    public virtual bool? CanSetPrivacy { get; set; }

    public virtual bool? CanViewAllTimelogs { get; set; }

    public virtual bool? CanViewEstimatedTime { get; set; }

    public virtual bool? CanViewForms { get; set; }

    public virtual bool? CanViewLastActivityDate { get; set; }

    public virtual bool? CanViewLinks { get; set; }

    public virtual bool? CanViewMessageAndFiles { get; set; }

    public virtual bool? CanViewNotebooks { get; set; }

    public virtual bool? CanViewProjectBudget { get; set; }

    public virtual bool? CanViewProjectMembers { get; set; }

    public virtual bool? CanViewProjectUpdates { get; set; }

    public virtual bool? CanViewRates { get; set; }

    public virtual bool? CanViewRiskRegister { get; set; }

    public virtual bool? CanViewSchedule { get; set; }

    public virtual bool? CanViewTaskAndMilestones { get; set; }

    public virtual bool? CanViewTimelogs { get; set; }

    public virtual bool IsObserving { get; set; }

    public virtual bool? IsProjectAdminstrator { get; set; }

    public virtual bool IsStarred { get; set; }

    public virtual DateTime? LastActivityDatetime { get; set; }

    public virtual DateTime CreationTime { get; set; }

    public virtual Guid? CreatorId { get; set; }

    public virtual Guid? TenantId { get; set; }

    public virtual Project Project { get; set; }

    /// <summary>
    /// Returns ProjectId then UserId. This pair, not a single Id, identifies the row.
    /// </summary>
    public override object[] GetKeys()
    {
        return new object[] { ProjectId, UserId };
    }
}
