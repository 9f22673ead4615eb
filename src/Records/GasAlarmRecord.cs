/*
 * An alarm record that pairs a reading's Value with an AlertValue and tags it with tenant, client
 * id, device number, data type and record time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gas.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Gas.Records
{
    /// <summary>
    /// It derives from plain Entity, so unlike the client classes it has no audit fields and no
    /// soft delete; rows are identified only by their Guid.
    /// </summary>
    public class GasAlarmRecord : Entity<Guid> , IMultiTenant
    {
        public Guid? TenantId { get; set; }
        public DateTime RecordTime { get; set; }
        public Guid ClientId { get; set; }
        [MaxLength(GasDbProperties.CodeMaxLength)]
        public string DeviceNo { get; set; }
        public GasDataType DataType { get; set; }
        public double Value { get; set; }
        public double AlertValue { get; set; }

        protected GasAlarmRecord()
        {
        }

        public GasAlarmRecord(Guid id , Guid? tenantId , DateTime recordTime , Guid clientId , string deviceNo , GasDataType dataType , double value , double alertValue) : base(id)
        {
            TenantId = tenantId;
            RecordTime = recordTime;
            ClientId = clientId;
            DeviceNo = deviceNo;
            DataType = dataType;
            Value = value;
            AlertValue = alertValue;
        }
    }
}
