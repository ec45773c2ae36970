using System.Resources;

namespace ValteMex.NPM.Common
{
    /// <summary>
    /// NPM's error messages: the embedded ResourceStrings resource that <see cref="NPMError"/> reads.
    /// </summary>
    public static class NPMMessages
    {
        /// <summary>
        /// This uses the same base name and assembly as NPMError.Messages, so both read the same
        /// strings.
        /// </summary>
        private static readonly ResourceManager resourceManager =
            new ResourceManager("ValteMex.NPM.Common.Resources.ResourceStrings", typeof(NPMMessages).Assembly);

        public static ResourceManager ResourceManager
        {
            get { return resourceManager; }
        }
    }
}
