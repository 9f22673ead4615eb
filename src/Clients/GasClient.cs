/*
 * A fully audited gas client entity with a tenant id, a code, a name, a remark and an optional
 * alarm-setting id, all assigned by the public constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Gas.Clients
{
    public class GasClient : FullAuditedEntity<Guid> , IMultiTenant
    {
        public Guid? TenantId { get; set; }
        /// <summary>
        /// String lengths come from GasDbProperties: 64 for Code, 128 for Name and 1024 for Remark.
        /// </summary>
        [MaxLength(GasDbProperties.CodeMaxLength)]
        public string Code { get; set; }
        [MaxLength(GasDbProperties.TextMaxLength)]
        public string Name { get; set; }
        public Guid? AlarmSettingId { get; set; }
        [MaxLength(GasDbProperties.RemarkMaxLength)]
        public string Remark { get; set; }

        /// <summary>
        /// The parameterless constructor is protected, so application code must go through the full
        /// constructor.
        /// </summary>
        protected GasClient()
        {
        }

        public GasClient(Guid id , Guid? tenantId , string code , string name , Guid? alarmSettingId , string remark) : base(id)
        {
            TenantId = tenantId;
            Code = code;
            Name = name;
            AlarmSettingId = alarmSettingId;
            Remark = remark;
        }
    }
}
