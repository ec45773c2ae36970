/*
 * An empty data contract under Constants.NameSpace, carrying no members.
 */
using System;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common.Models
{
    [DataContract(Name = "JobEngineInfo", Namespace = Constants.NameSpace)]
    [Serializable]
    public class JobEngineInfo
    {
    }
}
