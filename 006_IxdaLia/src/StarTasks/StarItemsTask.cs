/*
 * Stars or unstars models in the background: DoWork first sets IsStar on each model, then starts a
 * separate task that asks the sync client to star or unstar each model's slash-joined relative
 * path.
 */
using StarTasks;
using IxdaLia.Album.Core;
using IxdaLia.Core.Model;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace StarTasks
{
    class StarItemsTask : ExecutionFlow.BackgroundJob
    {
        List<BaseModel> items;
        Boolean IsStar = true;
        public StarItemsTask(List<BaseModel> items, Boolean isStar)
        {
            this.items = items;
            this.IsStar = isStar;
        }
        protected override void DoWork()
        {
            if (this.items != null)
            {
                this.items.ForEach(s =>
                {
                    s.IsStar = this.IsStar;
                });
            }

            // The sync calls are not awaited, so DoWork returns before the client has handled
            // them.
            Task.Factory.StartNew(() =>
            {
                this.items.ForEach(s =>
                {
                    var relativePath = FilePathHelper.CombinePath(s.Path, s.Name, '/');
                    if (this.IsStar) FileSync.Service.SyncClient.Instance.Star(relativePath);
                    else FileSync.Service.SyncClient.Instance.UnStar(relativePath);
                });
            });
        }
    }
}
