// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity>
        where TEntity : class, IEntity
    {
        Task<IQueryable<TEntity>> GetQueryableAsync();

        Task<IQueryable<TEntity>> WithDetailsAsync();

        Task<TEntity> InsertAsync(TEntity entity);

        Task<List<TEntity>> GetListAsync(bool includeDetails = false);
    }

    public interface IRepository<TEntity, TKey> : IRepository<TEntity>
        where TEntity : Entity<TKey>
    {
    }
}

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore
{
    public class EfCoreRepository<TDbContext, TEntity> : IRepository<TEntity>
        where TDbContext : DbContext
        where TEntity : class, IEntity
    {
        private readonly IDbContextProvider<TDbContext> _dbContextProvider;

        public EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
        {
            _dbContextProvider = dbContextProvider;
        }

        public async Task<IQueryable<TEntity>> GetQueryableAsync()
        {
            return (await _dbContextProvider.GetDbContextAsync()).Set<TEntity>();
        }

        public virtual Task<IQueryable<TEntity>> WithDetailsAsync()
        {
            return GetQueryableAsync();
        }

        /// <summary>
        /// In this stub every insert saves at once, unlike ABP's InsertAsync, which saves only when
        /// autoSave is true or when the unit of work completes.
        /// </summary>
        public async Task<TEntity> InsertAsync(TEntity entity)
        {
            var dbContext = await _dbContextProvider.GetDbContextAsync();
            dbContext.Add(entity);
            await dbContext.SaveChangesAsync();
            return entity;
        }

        public async Task<List<TEntity>> GetListAsync(bool includeDetails = false)
        {
            return await (includeDetails ? await WithDetailsAsync() : await GetQueryableAsync()).ToListAsync();
        }
    }

    public class EfCoreRepository<TDbContext, TEntity, TKey> : EfCoreRepository<TDbContext, TEntity>, IRepository<TEntity, TKey>
        where TDbContext : DbContext
        where TEntity : Entity<TKey>
    {
        public EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }
    }
}
