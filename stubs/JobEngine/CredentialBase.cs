// Stand-in for ValteMex.JobEngine.Security.CredentialBase, the Job Engine's base of stored credentials.
using System;

namespace ValteMex.JobEngine.Security
{
    [Serializable]
    public abstract class CredentialBase
    {
        public abstract string CredentialType { get; }

        public abstract string ToXmlString();
    }
}
