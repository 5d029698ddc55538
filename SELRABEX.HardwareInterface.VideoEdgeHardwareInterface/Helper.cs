using SoftwareHouse.CrossFire.Common.Core;


namespace SELRABEX.HardwareInterface.VideoEdgeHardwareInterface
{
    /// <summary>
    /// Thin wrappers over the client-server connection singleton. Each returns the server's
    /// ServerResult as it is, so callers must check it for faults themselves.
    /// </summary>
    internal static class Helper
    {
        #region Public methods

        /// <summary>
        /// Updates the database object with the set of given property names and values
        /// </summary>
        /// <param name="objectKeyToUpdate">The object to update</param>
        /// <param name="propertyNames">The set of properties to update</param>
        /// <param name="propertyValues">The values to update the properties with</param>
        /// <returns>Returns a SoftwareHouse.CrossFire.Common.Core.ServerResult object with a fault if the object was not updated successfully or doesn't exist</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811")]
        public static ServerResult UpdateObject(ObjectKey objectKeyToUpdate, string[] propertyNames, object[] propertyValues)
        {
            return SoftwareHouse.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UpdateObject(objectKeyToUpdate, propertyNames, propertyValues);
        }

        /// <summary>
        /// Persist an object to the database
        /// </summary>
        /// <param name="objectToPersist">The object to persist</param>
        /// <returns>Returns a SoftwareHouse.CrossFire.Common.Core.ServerResult object with a fault if the object could not be persisted</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811")]
        public static SoftwareHouse.CrossFire.Common.Core.ServerResult PersistObject(SoftwareHouse.CrossFire.Common.DataServiceLayer.DataServiceObject objectToPersist)
        {
            return SoftwareHouse.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.PersistObject(objectToPersist, null);
        }
        
        /// <summary>
        /// Delete an object from the database
        /// </summary>
        /// <param name="objectKey">The object key of the object to delete</param>
        /// <returns>Returns a SoftwareHouse.CrossFire.Common.Core.ServerResult object with a fault if the object could not be deleted or doesn't exist</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811")]
        public static SoftwareHouse.CrossFire.Common.Core.ServerResult DeleteObject(SoftwareHouse.CrossFire.Common.Core.ObjectKey objectKey)
        {
            return SoftwareHouse.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.DeleteObject(objectKey);
        }

        /// <summary>
        /// Allows the caller to retrieve a property from a <see cref="SoftwareHouse.CrossFire.Common.DataServiceLayer.CoreDSO"/> with the assurance that the obtained value has the expected type, or a default value.
        /// </summary>
        /// <typeparam name="T">The expected type of the result. If the result is not of this type, the passed <paramref name="defaultValue"/> will be returned instead.</typeparam>
        /// <param name="dso">The DSO that contains the requested property.</param>
        /// <param name="property">The name of the property.</param>
        /// <param name="defaultValue">The default value to return in the case that the requested property is not of expected type.</param>
        /// <returns>The requested value as the expected type, or the <paramref name="defaultValue"/> if the requested property isn't of the expected type or doesn't exist.</returns>
        internal static T GetDsoPropertyValue<T>(SoftwareHouse.CrossFire.Common.DataServiceLayer.CoreDSO dso, string property, T defaultValue)
        {
            // Each test guards the next. A null DSO, an empty name, a missing key and a null value
            // all give defaultValue instead of throwing. The "is" test does no numeric conversion,
            // so a stored boxed int read with T as long also gives defaultValue.
            if (dso != null && !string.IsNullOrEmpty(property) && dso.ContainsKey(property) && dso[property] != null && dso[property] is T)
            {
                // This cast cannot throw, since the value already passed the "is T" test.
                return (T)dso[property];
            }
            else
            {
                return defaultValue;
            }
        }

        #endregion
    }
}
