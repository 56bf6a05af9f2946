/*
 * User record holding username, first_name, last_name and email strings.
 */
namespace Quariro.Net.Model.Api
{
    public class UserResponse
    {
        public string username { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
    }
}
