/*
 * Holds a username and an email address.
 */
namespace Quariro.Net.Model
{
    public class User : IUser
    {
        public string Username { get; set; }

        public string Email { get; set; }

        public User()
        {
        }
    }
}
