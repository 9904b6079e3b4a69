using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Interface manager related tasks for fetching, query, initiate and completing a move line order.
    /// </summary>
    public interface IMoveLineManager
    {
        /// <summary>
        /// Gets the move line model.
        /// </summary>
        Task<MoveLineModel> GetMoveLineModelAsync();

        /// <summary>
        /// Sets the move line model.
        /// </summary>
        Task SetMoveLineModelAsync(MoveLineModel moveLineModel);

        /// <summary>
        /// Invalidates the move line.
        /// </summary>
        Task InvalidateMoveLineAsync();
    }
}
