/*
 * Serializable NPM-side wrapper around the core Volume model, marked obsolete in favour of that
 * core type. All state lives in one private core instance, and every property reads and writes
 * straight through to it. As a result, the wrapper and the core reference it was built from see
 * each other's changes. Implicit conversions in both directions let the two types be used
 * interchangeably, and data contract serialization carries only the wrapped core object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
    /// <summary>
    /// The contract name and namespace identify the serialized type, so changing them stops
    /// existing serialized data from matching this class.
    /// </summary>
    [Serializable]
    [DataContract(
        Name = "Volume",
        Namespace = "http://schemas.valtemex.com/2008/NPM")]
    [Obsolete("This class is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.Volume instead")]
    public class Volume : IGetIdentifier<int>
    {
        /// <summary>
        /// This is the only serialized member; every property is a view of it, so its contents are
        /// the wrapper's whole serialized state.
        /// </summary>
        [DataMember(
            Name = "CoreVolume",
            Order = 1,
            IsRequired = false
            )]
        private ValteMex.Orion.Core.Common.Models.Volume _coreVolume;

        /// <summary>
        /// Starts with an empty core volume so that property access works on a newly created
        /// wrapper.
        /// </summary>
        public Volume()
        {
            _coreVolume = new ValteMex.Orion.Core.Common.Models.Volume();
        }

        /// <summary>
        /// Chains to the default constructor first, so a null argument leaves the fresh empty core
        /// volume in place instead of a null field.
        /// </summary>
        public Volume(ValteMex.Orion.Core.Common.Models.Volume coreVolume) : this()
        {
            if (coreVolume != null)
            {
                // Stores the given reference, so later writes through either this wrapper or the
                // caller's core volume are visible to both.
                _coreVolume = coreVolume;
            }
        }    

        /// <summary>
        /// Lets a core volume be used wherever this type is expected; a null core value yields a
        /// wrapper around a new empty core volume, not null.
        /// </summary>
        public static implicit operator Volume(ValteMex.Orion.Core.Common.Models.Volume coreVolume)
        {
            return new Volume(coreVolume);
        }

        /// <summary>
        /// Hands back the wrapped instance itself rather than a new object; converting a null
        /// wrapper throws NullReferenceException.
        /// </summary>
        public static implicit operator ValteMex.Orion.Core.Common.Models.Volume(Volume npmVolume)
        {
            return npmVolume._coreVolume;
        }
    
        public IDictionary<string, object> CustomProperties
        {
            get { return _coreVolume.CustomProperties; }
        }    
    
       /// <summary>
       /// Holds the same value that ID returns, since both read the core volume's VolumeId.
       /// </summary>
       public int VolumeId
        {
            get { return _coreVolume.VolumeId; }
            set { _coreVolume.VolumeId = value; }
        }
    
        public CustomPollers CustomPollers
        {
            get { return _coreVolume.CustomPollers; }
            set { _coreVolume.CustomPollers = value;}
        }
    
        public int NodeID
        {
            get { return _coreVolume.NodeID; }
            set { _coreVolume.NodeID = value; }
        }
    
        public int VolumeIndex
        {
            get { return _coreVolume.VolumeIndex; }
            set { _coreVolume.VolumeIndex = value; }
        }
    
        public string Caption
        {
            get { return _coreVolume.Caption; }            
            set { _coreVolume.Caption = value; }            
        }
    
        public int PollInterval
        {
            get { return _coreVolume.PollInterval; }
            set { _coreVolume.PollInterval = value; }
        }
    
        public int StatCollection
        {
            get { return _coreVolume.StatCollection; }
            set { _coreVolume.StatCollection = value; }
        }
    
        public int RediscoveryInterval
        {
            get { return _coreVolume.RediscoveryInterval; }
            set { _coreVolume.RediscoveryInterval = value; }
        }
    
        public string VolumeDescription
        {
            get { return _coreVolume.VolumeDescription; }      
            set { _coreVolume.VolumeDescription = value; }      
        }
    
        public string VolumeType
        {
            get { return _coreVolume.VolumeType; }            
            set { _coreVolume.VolumeType = value; }            
        }

        public string VolumeTypeIcon
        {
            get { return _coreVolume.VolumeTypeIcon; }      
            set { _coreVolume.VolumeTypeIcon = value; }      
        }
    
        /// <summary>
        /// Stored exactly as given; this wrapper does not derive it from VolumeSpaceUsed and
        /// VolumeSize.
        /// </summary>
        public decimal VolumePercentUsed
        {
            get { return _coreVolume.VolumePercentUsed; }
            set { _coreVolume.VolumePercentUsed = value; }
        }
    
        public double VolumeSpaceUsed
        {
            get { return _coreVolume.VolumeSpaceUsed; }
            set { _coreVolume.VolumeSpaceUsed = value; }
        }
    
        public double VolumeSpaceAvailable
        {
            get { return _coreVolume.VolumeSpaceAvailable; }
            set { _coreVolume.VolumeSpaceAvailable = value; }
        }
    
        public double VolumeSize
        {
            get { return _coreVolume.VolumeSize; }
            set { _coreVolume.VolumeSize = value; }
        }

        public bool VolumeResponding
        {
            get { return _coreVolume.VolumeResponding; }                        
            set { _coreVolume.VolumeResponding = value; }                        
        }

        public int Status
        {
            get { return _coreVolume.Status; }
            set { _coreVolume.Status = value; }
        }

        /// <summary>
        /// Kept separately from Status; setting Status here does not update this value.
        /// </summary>
        public string StatusLED
        {
            get { return _coreVolume.StatusLED; }
            set { _coreVolume.StatusLED = value; }
        }
    
        public int VolumeAllocationFailuresThisHour
        {
            get { return _coreVolume.VolumeAllocationFailuresThisHour; }
            set { _coreVolume.VolumeAllocationFailuresThisHour = value; }
        }
    
        public int VolumeAllocationFailuresToday
        {
            get { return _coreVolume.VolumeAllocationFailuresToday; }
            set { _coreVolume.VolumeAllocationFailuresToday = value; }
        }
    
        public DateTime NextPoll
        {
            get { return _coreVolume.NextPoll; }
            set { _coreVolume.NextPoll = value; }
        }
    
        public DateTime NextRediscovery
        {
            get { return _coreVolume.NextRediscovery; }
            set { _coreVolume.NextRediscovery = value; }
        }    

        public string FullName
        {
            get { return _coreVolume.FullName; }
            set { _coreVolume.FullName = value; }
        }

        public DateTime LastSync
        {
            get { return _coreVolume.LastSync; }
            set { _coreVolume.LastSync = value; }
        }

        /// <summary>
        /// Read-only identifier that returns VolumeId; it changes whenever VolumeId is set.
        /// </summary>
        public int ID
        {
            get { return _coreVolume.VolumeId; }
        }
    } 
}
