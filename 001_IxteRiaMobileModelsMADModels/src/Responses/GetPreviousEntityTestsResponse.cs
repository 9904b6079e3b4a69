/*
 * Models the previous-test-results reply as a deep tree for Newtonsoft.Json. Payload holds one
 * PreviousEntityTest, whose list of EntityPreviousTestResult entries each carry a test summary and
 * a list of CachedResult runs. A CachedResult names the tested subject and the reporting context,
 * and holds a TestRequestResult. That result nests TestResults, which holds a list of TestSet
 * entries, each with a list of Result name/value pairs. Every class is plain data, and lists stay
 * null when their key is absent.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetPreviousEntityTestsResponse : BaseResponse
    {
        /// <summary>
        /// This is the root of the payload, and its one list is the entry point for walking every
        /// test.
        /// </summary>
        public class PreviousEntityTest
        {
            [JsonProperty("entityPreviousTestResults")]
            public List<EntityPreviousTestResult> EntityPreviousTestResults { get; set; }
        }

        public class ReportedContext
        {
            [JsonProperty("hostID")]
            public string HostID { get; set; }

            [JsonProperty("hostRef")]
            public string HostRef { get; set; }

            [JsonProperty("serviceAffectingInd")]
            public string ServiceAffectingInd { get; set; }
        }

        public class TestSubject
        {
            [JsonProperty("entityID")]
            public string EntityID { get; set; }

            [JsonProperty("entityType")]
            public string EntityType { get; set; }
        }

        /// <summary>
        /// A single name/value pair; both parts are strings, so numeric results arrive as text.
        /// </summary>
        public class Result
        {
            [JsonProperty("resultName")]
            public string ResultName { get; set; }

            [JsonProperty("resultValue")]
            public string ResultValue { get; set; }
        }

        /// <summary>
        /// One sub-test within a run, with its own category, root cause, title, code, summaries and
        /// result pairs.
        /// </summary>
        public class TestSet
        {
            [JsonProperty("resultCategory")]
            public string ResultCategory { get; set; }

            [JsonProperty("probableRootCause")]
            public string ProbableRootCause { get; set; }

            [JsonProperty("subTestResultTitle")]
            public string SubTestResultTitle { get; set; }

            [JsonProperty("subTestResultCode")]
            public string SubTestResultCode { get; set; }

            [JsonProperty("subTestResultSummary")]
            public string SubTestResultSummary { get; set; }

            [JsonProperty("subTestResultFriendlySummary")]
            public string SubTestResultFriendlySummary { get; set; }

            [JsonProperty("result")]
            public List<Result> Results { get; set; }
        }

        public class TestResults
        {
            [JsonProperty("testSet")]
            public List<TestSet> TestSet { get; set; }
        }

        public class TestRequestResult
        {
            [JsonProperty("testResultCode")]
            public string TestResultCode { get; set; }

            [JsonProperty("testResultSummary")]
            public string TestResultSummary { get; set; }

            /// <summary>
            /// This is a DateTime, so an unparsable or null testResultDate throws during
            /// deserialization, while a missing one leaves DateTime.MinValue.
            /// </summary>
            [JsonProperty("testResultDate")]
            public DateTime TestResultDate { get; set; }

            [JsonProperty("comment")]
            public string Comment { get; set; }

            [JsonProperty("probableRootCause")]
            public string ProbableRootCause { get; set; }

            [JsonProperty("testResults")]
            public TestResults TestResults { get; set; }
        }

        /// <summary>
        /// One cached run of a test. TestRequestID identifies the request, and TestType appears
        /// both here at run level and on the parent entry.
        /// </summary>
        public class CachedResult
        {
            [JsonProperty("testRequestID")]
            public string TestRequestID { get; set; }

            [JsonProperty("reportedContext")]
            public ReportedContext ReportedContext { get; set; }

            [JsonProperty("testSubject")]
            public TestSubject TestSubject { get; set; }

            [JsonProperty("interactionStatus")]
            public string InteractionStatus { get; set; }

            [JsonProperty("testRequestResult")]
            public TestRequestResult TestRequestResult { get; set; }

            [JsonProperty("testType")]
            public string TestType { get; set; }
        }

        public class EntityPreviousTestResult
        {
            [JsonProperty("cachedResults")]
            public List<CachedResult> CachedResults { get; set; }

            [JsonProperty("testType")]
            public string TestType { get; set; }

            [JsonProperty("testSummary")]
            public string TestSummary { get; set; }

            [JsonProperty("serviceAffectingInd")]
            public string ServiceAffectingInd { get; set; }

            /// <summary>
            /// TimeToLive and ExecutionTime are whole numbers, so absent keys leave 0 and a null
            /// value throws.
            /// </summary>
            [JsonProperty("timeToLive")]
            public int TimeToLive { get; set; }

            [JsonProperty("executionTime")]
            public int ExecutionTime { get; set; }

            /// <summary>
            /// Available is text, not a bool, so readers compare it as a string.
            /// </summary>
            [JsonProperty("available")]
            public string Available { get; set; }

            [JsonProperty("testDescription")]
            public string TestDescription { get; set; }
        }

        [JsonProperty("payload")]
        public PreviousEntityTest Payload { get; set; }
    }
}
