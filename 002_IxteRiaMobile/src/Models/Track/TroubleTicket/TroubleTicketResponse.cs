using System;
using IxteRia.Mobile.Models.Enums;

namespace IxteRia.Mobile.Models.Track.TroubleTicket
{
    /// <summary>
    /// A reported problem as the problem tracking list and detail screens show it.
    /// </summary>
    public class TroubleTicketResponse
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Colours the status text: pending or solved.
        /// </summary>
        public ProblemState ProblemState { get; set; }

        public DateTime? RequestedResolutionDate { get; set; }
    }
}
