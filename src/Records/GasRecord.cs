/*
 * A tenant-scoped, unaudited record of one value of a given data type from a device, linked to a
 * client id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gas.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Gas.Records
{
    public class GasRecord : Entity<Guid> , IMultiTenant
    {
        public Guid? TenantId { get; set; }
        /// <summary>
        /// ServerTime and RecordTime are separate constructor arguments, so each reading carries
        /// two timestamps and nothing checks how they relate.
        /// </summary>
        public DateTime ServerTime { get; set; }
        public DateTime RecordTime { get; set; }
        public Guid ClientId { get; set; }
        [MaxLength(GasDbProperties.CodeMaxLength)]
        public string DeviceNo { get; set; }
        public GasDataType DataType { get; set; }
        public double Value { get; set; }

        protected GasRecord()
        {
        }

        public GasRecord(Guid id , Guid? tenantId , DateTime serverTime , DateTime recordTime , Guid clientId , string deviceNo , GasDataType dataType , double value) : base(id)
        {
            TenantId = tenantId;
            ServerTime = serverTime;
            RecordTime = recordTime;
            ClientId = clientId;
            DeviceNo = deviceNo;
            DataType = dataType;
            Value = value;
        }
    }
}
