/*
 * A tenant-scoped, fully audited alarm setting that holds a name, a MaxAcetylene limit, an integer
 * Interval, an optional message-group id and a remark.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Gas.Clients
{
    public class GasClientAlarmSetting : FullAuditedEntity<Guid> , IMultiTenant
    {
        public Guid? TenantId { get; set; }
        [MaxLength(GasDbProperties.TextMaxLength)]
        public string Name { get; set; }
        /// <summary>
        /// This class fixes no units for MaxAcetylene or Interval, and it stores whatever values
        /// the constructor receives without checking their range.
        /// </summary>
        public double MaxAcetylene { get; set; }
        public int Interval { get; set; }
        public Guid? MessageGroupId { get; set; }
        [MaxLength(GasDbProperties.RemarkMaxLength)]
        public string Remark { get; set; }

        protected GasClientAlarmSetting()
        {
        }

        public GasClientAlarmSetting(Guid id , Guid? tenantId , string name , double maxAcetylene , int interval , Guid? messageGroupId , string remark) : base(id)
        {
            TenantId = tenantId;
            Name = name;
            MaxAcetylene = maxAcetylene;
            Interval = interval;
            MessageGroupId = messageGroupId;
            Remark = remark;
        }
    }
}
