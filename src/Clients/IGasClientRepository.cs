/*
 * A repository for gas clients that adds a lookup by device number instead of by id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Gas.Clients
{
    public interface IGasClientRepository : IRepository<GasClient , Guid>
    {
        Task<GasClient> GetCacheAsync(string deviceNo);
    }
}
