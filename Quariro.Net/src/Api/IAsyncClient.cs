/*
 * Declares the asynchronous service calls: model info and compute requests addressed by model id,
 * plus email, matrix, report and model-version requests that also take an organisation string.
 * Each call returns a ValueTask of a typed response and accepts an optional cancellation token.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Quariro.Net.Model.Services;
using Quariro.Net.Model.Services.Email;
using Quariro.Net.Model.Services.Matrix;
using Quariro.Net.Model.Services.Report;
using Quariro.Net.Model.Services.Rhino;
using Quariro.Net.Model.Structures;

namespace Quariro.Net.Api {
  public interface IAsyncClient {
    ValueTask<GetModelInfoResponse> GetModelInfo(int modelId,
      CancellationToken cancellationToken = default);

    /// <summary>
    /// Inputs and outputs are optional and default to null, and the export target defaults to
    /// ExportTarget.External.
    /// </summary>
    ValueTask<ComputeModelResponse> ComputeModel(int modelId, IEnumerable<DataTarget>? inputs = null,
      IEnumerable<string>? outputs = null, ExportTarget target = ExportTarget.External,
      CancellationToken cancellationToken = default);

    ValueTask<EmailResponse> SendEmail(EmailRequest request, string organisation,
      CancellationToken cancellationToken = default);

    ValueTask<MatrixResponse> CallMatrix(MatrixRequest request, string organisation,
      CancellationToken cancellationToken = default);

    /// <summary>
    /// Requests quariro to generate and return a PDF report.
    /// </summary>
    ValueTask<ReportResponse> CreateReport(ReportRequest request, string organisation,
      CancellationToken cancellationToken = default);

    /// <summary>
    /// Requests MODELS service to execute an instance of a deployed model.
    /// </summary>
    ValueTask<ComputeModelResponse> ComputeModelVersion(RhinoComputeModelPartRequest request, string organisation,
      CancellationToken cancellationToken = default);
  }
}
