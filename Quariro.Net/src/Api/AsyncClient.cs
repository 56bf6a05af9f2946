/*
 * Wraps an async adapter so that every service call returns a response object instead of throwing.
 * Each method builds or forwards a request and sends it through the one adapter, with a
 * ServiceType that picks the target service. It awaits without resuming on the captured context.
 * Any exception becomes an error response in that service's own shape: a TaskCanceledException
 * gets a fixed client-cancellation message, and anything else carries the exception's message.
 * Model info and model computation build their own Rhino requests, while the other calls pass a
 * request made by the caller plus an organisation.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Quariro.Net.Adapters;
using Quariro.Net.Model.Services;
using Quariro.Net.Model.Services.Email;
using Quariro.Net.Model.Services.Matrix;
using Quariro.Net.Model.Services.Report;
using Quariro.Net.Model.Services.Rhino;
using Quariro.Net.Model.Structures;

namespace Quariro.Net.Api;

public class AsyncClient : IAsyncClient
{
    /// <summary>
    /// This is the client's only state, so calls share nothing beyond what the adapter itself
    /// holds.
    /// </summary>
    private readonly IAsyncApiAdapter _adapter;

    public AsyncClient(IAsyncApiAdapter adapter)
    {
        _adapter = adapter;
    }

    /// <summary>
    /// Builds a Rhino model-info request that carries only the model id, and reports failures
    /// through Status, Code and Errors instead of exceptions.
    /// </summary>
    public async ValueTask<GetModelInfoResponse> GetModelInfo(int modelId,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // Both starting the send and awaiting it sit inside the try, so an exception thrown
            // while starting and a fault seen on await are both converted.
            var res = _adapter.SendAsync<RhinoGetModelInfoRequest, GetModelInfoResponse>(ServiceType.Rhino,
                new RhinoGetModelInfoRequest()
                {
                    Payload = new()
                    {
                        ModelId = modelId
                    }
                }, cancellationToken);

            return await res.ConfigureAwait(false);
        }
        catch (TaskCanceledException)
        {
            // Cancellation maps to ClientTimeout, and this catch must stay ahead of the general
            // one. A cancellation that is not a TaskCanceledException falls through to Unknown.
            return new()
            {
                Status = ServiceResponseStatus.Error,
                Code = ServiceResponseCode.ClientTimeout,
                Errors = new[]
                {
                    "The request was cancelled by the client",
                }
            };
        }
        catch (Exception e)
        {
            // Any other failure becomes Unknown, with the exception message as the single entry in
            // Errors.
            return new GetModelInfoResponse()
            {
                Status = ServiceResponseStatus.Error,
                Code = ServiceResponseCode.Unknown,
                Errors = new[]
                {
                    e.Message
                }
            };
        }
    }

    /// <summary>
    /// Null inputs or outputs are replaced by empty sequences, so the payload never holds null
    /// collections. The export target defaults to External.
    /// </summary>
    public async ValueTask<ComputeModelResponse> ComputeModel(int modelId,
        System.Collections.Generic.IEnumerable<DataTarget> inputs = null,
        System.Collections.Generic.IEnumerable<string> outputs = null, ExportTarget target = ExportTarget.External,
        CancellationToken cancellationToken = default)
    {
        try
        {
            return await _adapter.SendAsync<RhinoByModelRequest, ComputeModelResponse>(
                ServiceType.Rhino,
                new RhinoByModelRequest()
                {
                    Payload = new ComputeByModelPayload()
                    {
                        ModelId = modelId,
                        Input = inputs ?? Enumerable.Empty<DataTarget>(),
                        Output = outputs ?? Enumerable.Empty<string>(),
                        ExportTarget = target
                    }
                },
                cancellationToken
            ).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            // Tells the exception type apart inside one catch instead of separate blocks, which
            // gives the same results as the handling in GetModelInfo.
            if (e is TaskCanceledException)
            {
                return new ComputeModelResponse()
                {
                    Status = ServiceResponseStatus.Error,
                    Code = ServiceResponseCode.ClientTimeout,
                    Errors = new[] { "The request was cancelled by the client" }
                };
            }

            return new ComputeModelResponse()
            {
                Status = ServiceResponseStatus.Error,
                Code = ServiceResponseCode.Unknown,
                Errors = new[] { e.Message }
            };
        }
    }

    /// <summary>
    /// Forwards the caller's request unchanged to the email service and passes the organisation as
    /// an extra adapter argument.
    /// </summary>
    public async ValueTask<EmailResponse> SendEmail(EmailRequest request, string organisation,
        CancellationToken cancellationToken = default)
    {
        try
        {
            return await _adapter.SendAsync<EmailRequest, EmailResponse>(
                ServiceType.Email,
                request,
                cancellationToken,
                organisation
            ).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            // Email responses have no code field, so a cancellation can be told apart only by the
            // fixed text in Error.
            if (e is TaskCanceledException)
            {
                return new EmailResponse()
                {
                    Status = EmailResponseStatus.error,
                    Error = "The request was cancelled by the client"
                };
            }

            return new EmailResponse()
            {
                Status = EmailResponseStatus.error,
                Error = e.Message
            };
        }
    }

    /// <summary>
    /// Follows the same forwarding pattern for the matrix service; its error text goes in
    /// ErrorMessage instead of Error.
    /// </summary>
    public async ValueTask<MatrixResponse> CallMatrix(
        MatrixRequest request,
        string organisation,
        CancellationToken cancellationToken = default)
    {
        try
        {
            return await _adapter.SendAsync<MatrixRequest, MatrixResponse>(
                ServiceType.Matrix,
                request,
                cancellationToken,
                organisation
            ).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            if (e is TaskCanceledException)
            {
                return new MatrixResponse()
                {
                    Status = MatrixResponseStatus.Error,
                    ErrorMessage = "The request was cancelled by the client"
                };
            }

            return new MatrixResponse()
            {
                Status = MatrixResponseStatus.Error,
                ErrorMessage = e.Message
            };
        }
    }

    /// <summary>
    /// Report calls follow the email pattern, using the lowercase error status and the Error
    /// string.
    /// </summary>
    public async ValueTask<ReportResponse> CreateReport(
        ReportRequest request,
        string organisation,
        System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            return await _adapter.SendAsync<ReportRequest, ReportResponse>(
                ServiceType.Report,
                request,
                cancellationToken,
                organisation
            ).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            if (e is TaskCanceledException)
            {
                return new ReportResponse()
                {
                    Status = ReportResponseStatus.error,
                    Error = "The request was cancelled by the client"
                };
            }

            return new ReportResponse()
            {
                Status = ReportResponseStatus.error,
                Error = e.Message
            };
        }
    }

    /// <summary>
    /// Although it returns a compute response, this call routes to ServiceType.Models rather than
    /// Rhino and passes the caller's part request through.
    /// </summary>
    public async ValueTask<ComputeModelResponse> ComputeModelVersion(
        RhinoComputeModelPartRequest request,
        string organisation,
        System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            return await _adapter.SendAsync<RhinoComputeModelPartRequest, ComputeModelResponse>(
                ServiceType.Models,
                request,
                cancellationToken,
                organisation
            ).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            // Cancellation and other failures map to the same ClientTimeout and Unknown codes that
            // ComputeModel uses.
            if (e is TaskCanceledException)
            {
                return new ComputeModelResponse()
                {
                    Status = ServiceResponseStatus.Error,
                    Code = ServiceResponseCode.ClientTimeout,
                    Errors = new[] { "The request was cancelled by the client" }
                };
            }

            return new ComputeModelResponse()
            {
                Status = ServiceResponseStatus.Error,
                Code = ServiceResponseCode.Unknown,
                Errors = new[] { e.Message }
            };
        }
    }
}
