/*
 * Stores, reads and removes one MoveLineModel in PrirodexCache under the fixed key
 * "products:moveline", so each method acts on the same entry.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Models.MADModels;

namespace IxteRia.Mobile.MADManagers
{
    public class MoveLineManager : BaseManager , IMoveLineManager
    {
        /// <summary>
        /// Set, get and invalidate all share this key, so a second Set replaces the first model.
        /// </summary>
        private const string moveLine = "products:moveline";

        public async Task<MoveLineModel> GetMoveLineModelAsync()
        {
            return await PrirodexCache.GetObject<MoveLineModel>(moveLine);
        }

        public async Task SetMoveLineModelAsync(MoveLineModel moveLineModel)
        {
            await PrirodexCache.InsertObject(moveLine, moveLineModel);
        }

        public async Task InvalidateMoveLineAsync()
        {
            await PrirodexCache.Invalidate(moveLine);
        }
    }
}
