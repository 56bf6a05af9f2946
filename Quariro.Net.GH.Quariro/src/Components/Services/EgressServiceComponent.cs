/*
 * Exposes one HTTP call through the Caltalor egress client as a Grasshopper component.
 * CollectInputParams reads the seven inputs into an EgressHTTPRequest. PerformAction sends it
 * together with the organisation from GetCurrentProfileDefaultOrgOrThrow, and SetOutput writes the
 * status code and the body converted by CreateBodyOutput. Input problems become runtime messages,
 * while a missing organisation or a body type other than object, string or array is thrown as an
 * exception.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using log4net;
using Newtonsoft.Json.Linq;
using Quariro.Net.Abstractions.RhinoWrappers;
using Quariro.Net.Api;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro.Properties;
using Quariro.Net.GH.Quariro.Services;
using Quariro.Net.GH.Types;
using Quariro.Net.Model.Services;
using Rhino;
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace Quariro.Net.GH.Quariro.Components.Services
{
    /// <summary>
    /// Grasshopper component that sends one HTTP request through the Caltalor egress client and
    /// outputs the status code and the response body.
    /// </summary>
    public class EgressServiceComponent : CaltalorApiComponent<EgressHTTPRequest, EgressHTTPResponse>
    {
        /// <summary>
        /// Read only to find the default organisation of the current profile.
        /// </summary>
        private readonly ICaltalorConfigService _caltalorConfigService;
        /// <summary>
        /// Used only to tell whether Rhino is running headless, which decides whether an
        /// organisation is required.
        /// </summary>
        private readonly IRhinoApp _rhinoApp;

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override System.Drawing.Bitmap Icon => Resources.ServicesEgressService;

        /// <summary>
        /// Grasshopper creates components through this parameterless constructor, so the services
        /// are resolved from the DI container here; the three-argument constructor takes them
        /// directly.
        /// </summary>
        public EgressServiceComponent() : this(DI.Inject<ICaltalorClientService>(), DI.Inject<ICaltalorConfigService>(), DI.Inject<IRhinoApp>())
        {
        }

        public EgressServiceComponent(ICaltalorClientService caltalor, ICaltalorConfigService config, IRhinoApp rhinoApp) : base("Egress Service", "Call an external API using the Caltalor egress service", PluginInfo.PluginTabs.Services, caltalor)
        {
            _caltalorConfigService = config;
            _rhinoApp = rhinoApp;
        }

        public override Guid ComponentGuid => new Guid("11241955-2d21-4ac0-a326-31855e861f55");

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Url", "U", "The url endpoint to call", GH_ParamAccess.item);
            // Enum.Parse in CollectInputParams is case-sensitive, so the text must match an
            // HTTPVerb member name exactly, for example 'GET' rather than 'get'.
            pManager.AddTextParameter("Verb", "V", "The HTTP verb to use", GH_ParamAccess.item, "GET");
            pManager[pManager.AddParameter(new JsonObjectParam(), "QueryParams", "Q", "An optional JSON object containing queryParams for the call", GH_ParamAccess.item)].Optional = true;
            pManager[pManager.AddParameter(new JsonObjectParam(), "Headers", "H", "An optional JSON object containing headers for the call", GH_ParamAccess.item)].Optional = true;
            pManager[pManager.AddGenericParameter("Payload", "P", "An optional JSON object or text containing the payload for the call", GH_ParamAccess.item)].Optional = true;
            // Its value is never read; CollectInputParams only checks whether anything is wired to
            // it at index 5.
            pManager[pManager.AddBooleanParameter("Cache", "C", "CRITICAL: This parameter is deprecated and will be removed in a future version. Leave unplugged.", GH_ParamAccess.item)].Optional = true;
            // The text must match a ResponseType member name exactly, so 'json' parses while
            // 'JSON' fails the case-sensitive Enum.Parse.
            pManager[pManager.AddTextParameter("ResponseType", "RT", "Determines how the response of the call should be formatted, options: 'json', 'raw'.", GH_ParamAccess.item)].Optional = true;

        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddIntegerParameter("StatusCode", "SC", "The statuscode of the response", GH_ParamAccess.item);
            pManager.AddGenericParameter("Body", "B", "The body of the response", GH_ParamAccess.item);
        }

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Parsing errors are reported as runtime messages rather than thrown, so a request is
        /// still built with GET and json as fallbacks.
        /// </summary>
        protected override EgressHTTPRequest CollectInputParams(IGH_DataAccess DA)
        {
            string url = null;
            string verbString = null;
            JObject queryParams = null;
            JObject headers = null;
            string responseString = null;
            // Return values are ignored, so unplugged optional inputs leave their variables null;
            // index 5 is skipped because Cache carries no data.
            DA.GetData(0, ref url);
            DA.GetData(1, ref verbString);
            DA.GetData(2, ref queryParams);
            DA.GetData(3, ref headers);
            IGH_Goo payloadParam = null;
            DA.GetData(4, ref payloadParam);
            DA.GetData(6, ref responseString);
            JObject payload = GetPayloadValue(payloadParam);

            var verb = HTTPVerb.GET;
            try
            {
                verb = (HTTPVerb)Enum.Parse(typeof(HTTPVerb), verbString);
            }
            catch (ArgumentException)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Verb '{verbString}' is not valid. Allowed options are: {string.Join(", ", Enum.GetNames(typeof(HTTPVerb)))}");
            }

            ResponseType responseType = ResponseType.json;
            try
            {
                // With the ResponseType input unplugged, responseString stays null and the default
                // json is kept without an error.
                if (responseString != null)
                {
                    responseType = (ResponseType)Enum.Parse(typeof(ResponseType), responseString);
                }
            }
            catch (ArgumentException)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Response type '{responseString}' is not valid. Allowed options are: {string.Join(", ", Enum.GetNames(typeof(ResponseType)))}");
            }
            logger.Debug($"Created Egress request for {verb} {url}");

            // SourceCount counts wired sources only, so the warning appears when something is
            // connected to Cache, not for a value set on the parameter itself.
            if (Params.Input[5].SourceCount > 0)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Parameter 'Cache' is deprecated and will be removed in a future version. Leave unplugged.");
            }

            return new EgressHTTPRequest { Url = url, Verb = verb, QueryParams = queryParams, Headers = headers, Payload = payload, ResponseType = responseType };
        }

        protected override async ValueTask<EgressHTTPResponse> PerformAction(EgressHTTPRequest input)
        {
            logger.Info($"Calling {input.Verb} {input.Url}");
            // The organisation is looked up on every call, and its argument is evaluated before
            // EgressRequest runs, so an interactive session without a selected organisation fails
            // before any request is sent.
            return await _caltalorClientService.GetClient().EgressRequest(input, GetCurrentProfileDefaultOrgOrThrow());
        }

        protected override void SetOutput(EgressHTTPResponse result, IGH_DataAccess DA)
        {
            // The whole response body is written to the log at Info level.
            logger.Info($"Got egress results {result.StatusCode} Body: {result.Body}");
            DA.SetData(0, result.StatusCode);
            // CreateBodyOutput throws for any body that is not an object, string or array, so such
            // a response leaves SetOutput with an exception instead of output.
            DA.SetData(1, CreateBodyOutput(result.Body));
        }

        /// <summary>
        /// A text payload must parse as a JSON object: '{"a":1}' works, while '[1]' or malformed
        /// text makes JObject.Parse throw. Any other goo type throws a bare exception to reach the
        /// same catch, which adds an error and returns null.
        /// </summary>
        private JObject GetPayloadValue(IGH_Goo payload)
        {
            JObject value = null;
            try
            {
                if (payload is GH_String stringPayload)
                {
                    value = JObject.Parse(stringPayload.Value);
                }
                else if (payload is JSONObjectGoo jsonPayload)
                {
                    value = jsonPayload.Value;
                }
                else if (payload == null)
                {
                    value = null;
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Payload should be a valid JSON object or JSON serializable string");
            }

            return value;
        }

        private static IGH_Goo CreateBodyOutput(JToken body)
        {
            // Only object, string and array bodies are mapped; a JSON null body or a bare number
            // such as 42 falls into the throwing branch.
            switch (body.Type)
            {
                case JTokenType.Object:
                    return new JSONObjectGoo(body as JObject);
                case JTokenType.String:
                    return new GH_String(body.ToString());
                case JTokenType.Array:
                    return new JSONArrayGoo(body as JArray);
                case JTokenType.Null:
                case JTokenType.None:
                case JTokenType.Undefined:
                case JTokenType.Constructor:
                case JTokenType.Boolean:
                case JTokenType.Comment:
                case JTokenType.Date:
                case JTokenType.Property:
                case JTokenType.Bytes:
                case JTokenType.TimeSpan:
                case JTokenType.Integer:
                case JTokenType.Float:
                case JTokenType.Guid:
                case JTokenType.Uri:
                case JTokenType.Raw:
                default:
                    throw new Exception($"Unknown egress response body type: {body.Type}");
            }
        }

        private string GetCurrentProfileDefaultOrgOrThrow()
        {
            // Headless runs send no organisation and never read the profile.
            if (_rhinoApp.IsRunningHeadless)
            {
                return null;
            }
            else
            {
                // Outside headless mode, a profile without a default organisation throws, which
                // stops PerformAction.
                return _caltalorConfigService.GetCurrentProfile().DefaultOrg ?? throw new Exception("No organisation selected.\nYou need to have your organisation selected to use this component.\nYou can select your organisation in the Caltalor profile in the Grasshopper menu.");
            }
        }
    }
}
