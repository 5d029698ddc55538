using System.Collections.Generic;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SELRABEX.Common.VideoEdgeObjects
{
    /// <summary>
    /// The platform server's service for VideoEdge devices; the audio device's property fills are sent to it.
    /// </summary>
    public interface IProxyVideoEdge
    {
        /// <summary>
        /// Invoked by name through ServiceRequest with the arguments { objects, forceRefresh }, so
        /// the method name and parameter order must stay as they are.
        /// </summary>
        ServerResult FillAudioDevice(List<CoreDSO> objects, bool forceRefresh);
    }
}
