/*
 * Turns an organization into a list entry keyed by its slug and displayed as the name followed by
 * the slug in brackets, for example "Design Team (design-team)".
 */
using Quariro.Net.Model;

namespace Quariro.Net.GH.Quariro.Controls;

public class OrgListItem : IOrgListItem
{
    public static OrgListItem FromOrganization(IOrganization organization)
    {
        return new OrgListItem
        {
            Key = organization.Slug,
            Text = $"{organization.Name} ({organization.Slug})"
        };
    }

    public string? Key { get; set; }
    public string? Text { get; set; }
}
