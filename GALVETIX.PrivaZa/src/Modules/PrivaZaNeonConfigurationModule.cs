/*
 * Adds handling for two kinds of incoming radio request message to a configuration when their
 * handler names are set. Validate checks each non-blank handler name through the base rules.
 * IncludeInternal builds one "Parser" handler in SwiftReceivedDataHandlers and, for each enabled
 * request, a message endpoint handler in SwiftHandlersPool. The named pool handler then waits on
 * that endpoint's execution, and the parser triggers the named handler.
 */
namespace GALVETIX.PrivaZa.Modules;

using Attributes.References;
using AppProtocols.Neon;
using Functions;
using Objects;
using Objects.Validation;
using Conditions.LogicalConditions;
using Enums.GlobalVariable;
using Objects.ElContainers;

public class PrivaZaNeonConfigurationModule : PrivaZaConfigurationModule
{
    private const string Neon = "Neon";

    public override string TypeName => Neon;

    /// <summary>
    /// Name of a handler that must already be in SwiftHandlersPool, since IncludeInternal looks it
    /// up by this name; a null or blank value turns status-request wiring off.
    /// </summary>
    [HandlersPoolReference]
    public string StatusRequestHandler { get; set; }

    [HandlersPoolReference]
    public string PlaybackRequestHandler { get; set; }

    /// <summary>
    /// Global variable reference passed as TransactionId to both request message objects.
    /// </summary>
    [GlobalVariableReference]
    public string LastTransactionId { get; set; }

    /// <summary>
    /// PlaybackFile and PlaybackCount are read only when the playback request is enabled.
    /// </summary>
    [GlobalVariableReference]
    public string PlaybackFile { get; set; }

    [GlobalVariableReference]
    public string PlaybackCount { get; set; }

    [GlobalVariableReference]
    public string Status { get; set; }

    /// <summary>
    /// Blank handler names are skipped rather than reported, so leaving a request unset is not a
    /// validation error.
    /// </summary>
    public override ValidationObjectInfo Validate(PrivaZaConfiguration cfg)
    {
        var validationInfo = base.Validate(cfg);

        if (is_string(StatusRequestHandler))
            validationInfo.NestedValidation(this.ValidatePropHandlerName(StatusRequestHandler, nameof(StatusRequestHandler)));

        if (is_string(PlaybackRequestHandler))
            validationInfo.NestedValidation(this.ValidatePropHandlerName(PlaybackRequestHandler, nameof(PlaybackRequestHandler)));

        return validationInfo;
    }

    internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
    {
        // Example: StatusRequestHandler "Status" and PlaybackRequestHandler "  " enable only the
        // status path, so the parser handler gets exactly one function.
        var enableStatusRequest = is_string(StatusRequestHandler);
        var enablePlaybackRequest = is_string(PlaybackRequestHandler);

        if (enablePlaybackRequest || enableStatusRequest)
        {
            // Its conditions tie the parser to radio-sourced data and to RxDataLength of at least
            // 1, so empty receptions do not start it.
            var incomingMessageHandler = new PrivaZaHandler
            {
                Name = CreateStrongName("Parser"),
                SwiftConditions =
                {
                    new PrivaZaConditionLogicalDataSource
                    {
                        Source = Conditions.LogicalConditions.DataTransport.Radio
                    },
                    TGlobalVariable.RxDataLength.ElConGreaterOrEqual(1)
                }
            };

            cfg.SwiftReceivedDataHandlers.Add(incomingMessageHandler);

            if (enableStatusRequest)
            {
                // Parser(cfg) builds the handler that decodes this message, and the result must be
                // added to the pool before the named handler is indexed below.
                var statusRequestMessageEndpointReference = new PrivaZaNeonStatusRequestMessage
                {
                    TransactionId = LastTransactionId
                }.Parser(cfg);

                cfg.SwiftHandlersPool.Add(statusRequestMessageEndpointReference);

                // The user's handler gains a condition on the endpoint having executed, so it
                // depends on a successful message parse.
                cfg.SwiftHandlersPool[StatusRequestHandler].SwiftConditions.Add(statusRequestMessageEndpointReference.ElConExecuted());

                // The parser runs the user's handler with the HandlerHasNotExecuted prerequisite.
                incomingMessageHandler.SwiftFuns.Add(cfg.SwiftHandlersPool[StatusRequestHandler].ElFunExecute(GALVETIX.PrivaZa.Functions.PrerequisiteToContinue.HandlerHasNotExecuted));
            }

            if (enablePlaybackRequest)
            {
                var playbackRequestMessageEndpointReference = new PrivaZaNeonPlaybackRequestMessage
                {
                    TransactionId = LastTransactionId,
                    PlaybackFile = PlaybackFile,
                    PlaybackCount = PlaybackCount
                }.Parser(cfg);

                cfg.SwiftHandlersPool.Add(playbackRequestMessageEndpointReference);

                cfg.SwiftHandlersPool[PlaybackRequestHandler].SwiftConditions.Add(playbackRequestMessageEndpointReference.ElConExecuted());

                incomingMessageHandler.SwiftFuns.Add(cfg.SwiftHandlersPool[PlaybackRequestHandler].ElFunExecute(GALVETIX.PrivaZa.Functions.PrerequisiteToContinue.HandlerHasNotExecuted));
            }
        }

        return cfg;
    }

    /// <summary>
    /// Returns true only when s has at least one non-whitespace character; null, "" and "   " all
    /// give false.
    /// </summary>
    private bool is_string(string s) => !string.IsNullOrEmpty(s) && !string.IsNullOrWhiteSpace(s);
}
