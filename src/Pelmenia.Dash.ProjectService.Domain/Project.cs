/*
 * Tenant-scoped project aggregate with an int key, belonging to one company and optionally to one
 * category. Most settings are nullable flags for notifications, email features and which pages are
 * shown. Alongside them sit dates, budget, ownership ids and integer codes for status, type and
 * start pages. Through FullAuditedAggregateRoot it also carries audit fields, soft delete, extra
 * properties and a concurrency stamp.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService;

public class Project : FullAuditedAggregateRoot<int>, IMultiTenant
{
    public virtual Guid? TenantId { get; set; }

    /// <summary>
    /// Nullable flags have three states. A test such as AllowNotifyAnyone == true treats null like
    /// false, while reading .Value on null throws.
    /// </summary>
    public virtual bool? AllowNotifyAnyone { get; set; }

    public virtual string Announcement { get; set; }

    /// <summary>
    /// Unlike the neighbouring flags this one is non-nullable, so a new project starts with false.
    /// </summary>
    public virtual bool AnouncementIsOn { get; set; }

    public virtual bool? AutoArchived { get; set; }

    public virtual DateTime? AutoarchivedDatetime { get; set; }

    /// <summary>
    /// The Init migration's model stores this as numeric(10,2): two decimals and at most eight
    /// digits before the point. So 12345678.99 fits and 123456789.00 does not.
    /// </summary>
    public virtual decimal? Budget { get; set; }

    public virtual int? CategoryId { get; set; }

    /// <summary>
    /// Required link to the owning company. Program sets it from the company it has just inserted.
    /// </summary>
    public virtual int CompanyId { get; set; }

    public virtual bool? Completed { get; set; }

    public virtual Guid? CompletedByUserId { get; set; }

    public virtual DateTime? CompletedDateTime { get; set; }

    public virtual int DefaultPrivacy { get; set; }

    public virtual int DepartmentId { get; set; }

    public virtual string Description { get; set; }

    /// <summary>
    /// The Init migration's model makes this column required with a default of true. Left null on
    /// insert, EF Core omits it and the row gets true; several flags below follow the same pattern.
    /// </summary>
    public virtual bool? DirectFileUploadEnabled { get; set; }

    /// <summary>
    /// The Init migration's model puts a unique index on this column. PostgreSQL lets many rows
    /// hold null, but two projects cannot share one non-null name.
    /// </summary>
    public virtual string DropboxName { get; set; }

    public virtual bool? EmailAttachmentEnabled { get; set; }

    public virtual bool? EmailNotificationsEnabled { get; set; }

    public virtual DateTime? EndDate { get; set; }

    public virtual string HarvestEnabled { get; set; }

    public virtual bool? HasArchivedActivity { get; set; }

    public virtual bool? IsBillable { get; set; }

    public virtual bool? IsOnboardingProject { get; set; }

    public virtual bool? IsSampleProject { get; set; }

    public virtual DateTime? LastActivityDate { get; set; }

    public virtual string Logo { get; set; }

    public virtual string LogoUploadedToServer { get; set; }

    /// <summary>
    /// The Init migration's model makes Name with CompanyId unique. So two companies may each have
    /// a project named Launch, but one company cannot have two.
    /// </summary>
    public virtual string Name { get; set; }

    public virtual bool? NotifyCommentIncludeAssigned { get; set; }

    public virtual bool? NotifyCommentIncludeCommentators { get; set; }

    public virtual bool? NotifyCommentIncludeCompleter { get; set; }

    public virtual bool? NotifyCommentIncludeCreator { get; set; }

    public virtual bool? NotifyEveryone { get; set; }

    public virtual bool? NotifyFileEveryone { get; set; }

    public virtual bool? NotifyLinkEveryone { get; set; }

    public virtual bool? NotifyMessageEveryone { get; set; }

    public virtual bool? NotifyMilestoneAssignee { get; set; }

    public virtual bool? NotifyNotebookEveryone { get; set; }

    public virtual bool? NotifyPrivateItemEveryone { get; set; }

    public virtual bool? NotifyTaskAssignee { get; set; }

    public virtual bool? NotifybyEmailCommentIncludeAssigned { get; set; }

    public virtual bool? NotifybyEmailCommentIncludeCommentators { get; set; }

    public virtual bool? NotifybyEmailCommentIncludeCompleter { get; set; }

    public virtual bool? NotifybyEmailCommentincludeCreator { get; set; }

    public virtual bool? NotifybyEmailMessageEveryone { get; set; }

    public virtual bool? NotifybyEmailTaskvEveryone { get; set; }

    public virtual int OverviewPage { get; set; }

    public virtual Guid? OwnerId { get; set; }

    public virtual string Prefs { get; set; }

    public virtual int? PrivacyEnabled { get; set; }

    public virtual bool? ReplyByEmailEnabled { get; set; }

    public virtual Guid? ResponsiblePersonId { get; set; }

    public virtual bool? ShowPageBillingEnabled { get; set; }

    public virtual bool? ShowPageBoard { get; set; }

    public virtual bool? ShowPageComments { get; set; }

    public virtual bool? ShowPageDashboard { get; set; }

    public virtual bool? ShowPageFianance { get; set; }

    public virtual bool? ShowPageFiles { get; set; }

    public virtual bool? ShowPageFinance { get; set; }

    public virtual bool? ShowPageForms { get; set; }

    public virtual bool? ShowPageGantt { get; set; }

    public virtual bool? ShowPageList { get; set; }

    public virtual bool? ShowPageMessages { get; set; }

    public virtual bool? ShowPageMilestones { get; set; }

    public virtual bool? ShowPageNotebook { get; set; }

    public virtual bool? ShowPageRiskRegister { get; set; }

    public virtual bool? ShowPageTable { get; set; }

    public virtual bool? ShowPageTasks { get; set; }

    public virtual bool? ShowPageTime { get; set; }

    public virtual bool? ShowPageWebLinks { get; set; }

    public virtual bool? SkipWeekends { get; set; }

    public virtual DateTime? StartDate { get; set; }

    public virtual int StartPage { get; set; }

    public virtual int Status { get; set; }

    public virtual int TaskStartPage { get; set; }

    public virtual int Type { get; set; }

    public virtual bool? XeroEnabled { get; set; }

    public virtual Category Category { get; set; }

    /// <summary>
    /// Program fills this with Include(p =&gt; p.Company) before reading Company.Name.
    /// </summary>
    public virtual Company Company { get; set; }
}
