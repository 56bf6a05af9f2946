/*
 * Single-field shape for an API error body that holds only its message text.
 */
namespace Quariro.Net.Model.Api
{
    public class ApiErrorResponse
    {
        public string message { get; set; }
    }
}
