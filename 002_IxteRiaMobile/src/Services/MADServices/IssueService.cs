/*
 * Sends fault-reporting and service-status requests for a service entity to fixed endpoints. Each
 * method builds a new dictionary from its arguments, in most cases lets AddParamsVersion add the
 * base class's shared entries, posts it with the flag false and returns the Response part of the
 * result. The methods share no state. Callers link them only through the values they pass, such as
 * the entity type and id pairs used by the test lookups and the ticket call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;
using IxteRia.Mobile.Models.MADModels.Responses;
using Xamarin.Essentials;

namespace IxteRia.Mobile.Services.MADServices
{
	public class IssueService : BaseService , IIssueService
	{
		/// <summary>
		/// All endpoints sit under the same public API path. The URLs are compile-time constants,
		/// so a host change means editing each one.
		/// </summary>
		protected const string GET_SERVICE_ENTITLEMENT = "https://apps.carrier.example/jaguar/public/api/getServiceEntitlement";
		protected const string GET_SERVICE_DEGRADATION_STATUS = "https://apps.carrier.example/jaguar/public/api/getServiceDegradationStatus";
		protected const string GET_AVAILABLE_ENTITY_TESTS = "https://apps.carrier.example/jaguar/public/api/getAvailableEntityTests";
		protected const string CREATE_ENTITY_TEST = "https://apps.carrier.example/jaguar/public/api/createEntityTest";
		protected const string CREATE_TICKET_INTERACTION = "https://apps.carrier.example/jaguar/public/api/createTicketInteraction";
		protected const string GET_LOG_A_FAULT_SYMPTOMS = "https://apps.carrier.example/jaguar/public/api/getLogAFaultSymptoms";
		protected const string GET_PREVIOUS_ENTITY_TEST = "https://apps.carrier.example/jaguar/public/api/getEntityPreviousTestResults";
		protected const string GET_BUSINESS_ENTITY_MIGRATION_STATUS = "https://apps.carrier.example/jaguar/public/api/getBusinessEntityMigrationStatus";

		public IssueService(IHttpService HttpService) : base(HttpService)
		{
		}

		/// <summary>
		/// Lists the tests the server offers for one entity. The entitytype/entityid pair here is
		/// the same one CreateEntityTestAsync sends, so the same identifiers can be passed to both.
		/// </summary>
		public async Task<GetAvailableEntityTestsResponse> GetAvailableEntityTestsAsync(string entityType, string entityId, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("entitytype", entityType);
			parameters.Add("entityid", entityId);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<GetAvailableEntityTestsResponse>(GET_AVAILABLE_ENTITY_TESTS, false, parameters, null, 0 , viewName).ConfigureAwait(false);

			return response.Response;
		}

		/// <summary>
		/// The affectedentitytype and affectedentityid keys match the affected-entity keys that
		/// CreateTicketInteractionAsync sends, so an entitlement lookup and a ticket can use the
		/// same values.
		/// </summary>
		public async Task<GetServiceEntitlementResponse> GetServiceEntitlementAsync(string affectedEntityType, string affectedEntityId, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("affectedentitytype", affectedEntityType);
			parameters.Add("affectedentityid", affectedEntityId);

			var response = await HttpService.PostAsync<GetServiceEntitlementResponse>(GET_SERVICE_ENTITLEMENT, false, parameters, null, 0 , viewName).ConfigureAwait(false);

			return response.Response;
		}

		/// <summary>
		/// keyType names what keyValue holds. Both are passed through as strings and are
		/// interpreted only by the server.
		/// </summary>
		public async Task<GetServiceDegradationStatusResponse> GetServiceDegradationStatusAsync(string keyType, string keyValue, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("keytype", keyType);
			parameters.Add("keyvalue", keyValue);

			var response = await HttpService.PostAsync<GetServiceDegradationStatusResponse>(GET_SERVICE_DEGRADATION_STATUS, false, parameters, null, 0 , viewName).ConfigureAwait(false);

			return response.Response;
		}

		/// <summary>
		/// system and product are passed as given. A null argument is still added as a key with a
		/// null value, since Dictionary.Add accepts null values.
		/// </summary>
		public async Task<GetLogAFaultSymptomsResponse> GetLogAFaultSymptomsAsync(string system, string product, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("system", system);
			parameters.Add("product", product);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<GetLogAFaultSymptomsResponse>(GET_LOG_A_FAULT_SYMPTOMS, false, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}

		/// <summary>
		/// Adds symptom and testtype to the entity pair, using the same lower-case keys as
		/// GetAvailableEntityTestsAsync.
		/// </summary>
		public async Task<CreateEntityTestResponse> CreateEntityTestAsync(string entityType, string entityId, string symptom, string testtype, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("entitytype", entityType);
			parameters.Add("entityid", entityId);
			parameters.Add("symptom", symptom);
			parameters.Add("testtype", testtype);


			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<CreateEntityTestResponse>(CREATE_ENTITY_TEST, false, parameters, null, 0 , viewName).ConfigureAwait(false);

			return response.Response;
		}

		public async Task<GetPreviousEntityTestsResponse> GetEntityPreviousTestResultsAsync(string entityType, string entityId, string symptom, string sourceClass, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			// Keys here are camel-case (entityType, entityID, sourceClass), unlike the lower-case
			// keys of the other test calls. Each key is sent exactly as written, so keep the
			// spelling when editing.
			parameters.Add("entityType", entityType);
			parameters.Add("entityID", entityId);
			parameters.Add("sourceClass", sourceClass);
			parameters.Add("symptom", symptom);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<GetPreviousEntityTestsResponse>(GET_PREVIOUS_ENTITY_TEST, false, parameters, null, 0 , viewName).ConfigureAwait(false);

			return response.Response;
		}

		public async Task<CreateTicketInteractionResponse> CreateTicketInteractionAsync(bool serviceEntitled, bool ucocIndicator, string bssStack, string clientReference,
			string ticketType, string ticketSubtype, string targetSystem, int priority, int urgency, int severity, bool escalationIndicator, int isDirectRoutingRequired,
			string ticketStatus, string affectedEntityId, string affectedEntityType, string affectedEntityAlias, string description, string symptom,
			string probableRootCause, string firstName, string lastName, string contactType, string mobile, string emailAddress, string viewName)
		{
			// Builds 24 distinct entries. Dictionary.Add throws ArgumentException on a repeated
			// key, so a new field must use a name not already present. Values keep their types as
			// boxed objects that mix booleans, ints and strings, and isdirectroutingrequired is an
			// int while the other indicators are bool.
			var parameters = new Dictionary<string, object>();
			parameters.Add("serviceentitled", serviceEntitled);
			parameters.Add("ucocindicator", ucocIndicator);
			parameters.Add("bssstack", bssStack);
			parameters.Add("clientreference", clientReference);
			parameters.Add("tickettype", ticketType);
			parameters.Add("ticketsubtype", ticketSubtype);
			parameters.Add("targetsystem", targetSystem);
			// priority, urgency and severity are sent as ints with no range check here, so any
			// scale the server expects has to be kept by the caller.
			parameters.Add("priority", priority);
			parameters.Add("urgency", urgency);
			parameters.Add("severity", severity);
			parameters.Add("escalationindicator", escalationIndicator);
			parameters.Add("isdirectroutingrequired", isDirectRoutingRequired);
			parameters.Add("ticketstatus", ticketStatus);
			parameters.Add("affectedentityid", affectedEntityId);
			parameters.Add("affectedentitytype", affectedEntityType);
			parameters.Add("affectedentityalias", affectedEntityAlias);
			parameters.Add("description", description);
			parameters.Add("symptom", symptom);
			parameters.Add("probablerootcause", probableRootCause);
			parameters.Add("firstname", firstName);
			parameters.Add("lastname", lastName);
			parameters.Add("contacttype", contactType);
			parameters.Add("mobile", mobile);
			parameters.Add("emailaddress", emailAddress);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<CreateTicketInteractionResponse>(CREATE_TICKET_INTERACTION, false, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}

		/// <summary>
		/// Looks up migration status by serviceind and serviceid, following the same build, append,
		/// post and unwrap steps as the rest of the class.
		/// </summary>
		public async Task<GetBusinessEntityMigrationStatusResponse> GetBusinessEntityMigrationStatusAsync(string serviceInd, string serviceId, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("serviceind", serviceInd);
			parameters.Add("serviceid", serviceId);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<GetBusinessEntityMigrationStatusResponse>(GET_BUSINESS_ENTITY_MIGRATION_STATUS, false, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}
	}
}
