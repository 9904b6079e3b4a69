/*
 * Models the reply listing available entity tests: a response holds a payload whose list carries
 * one entry per test. With no attributes, JSON keys are matched straight to these property names.
 */
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetAvailableEntityTestsResponse : BaseResponse
    {
        public GetAvailableEntityTestsPayload payload { get; set; }
    }

    public class GetAvailableEntityTestsPayload
    {
        public List<AvailableEntityTest> availableEntityTests { get; set; }
    }

    public class AvailableEntityTest
    {
        public string testType { get; set; }

        public string testSummary { get; set; }

        public int timeToLive { get; set; }

        public int executionTime { get; set; }        

        /// <summary>
        /// Kept as text, so callers compare strings rather than test a bool.
        /// </summary>
        public string available { get; set; }

        public string testDescription { get; set; }

    }
    
}
