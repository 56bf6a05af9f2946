/*
 * Supplies the category and tab names for the parameters; CaltalorParam uses PluginName as the
 * category and the text of PluginTabs.Params as the subcategory.
 */
namespace Quariro.Net.GH.Params
{
    public static class PluginInfo
    {
        public static readonly string PluginName = "Caltalor";
        public static readonly string PluginVersion = "0.0.1";
        /// <summary>
        /// The member names matter, because ToString yields the name itself, so renaming Params
        /// renames the subcategory.
        /// </summary>
        public enum PluginTabs
        {
            Auth,
            Assets, 
            Loaders, 
            Params, 
            Files, 
            Quariro, 
            Json
        }
    }
}
