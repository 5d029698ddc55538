using System.Runtime.Serialization;

namespace CalmeLio.Common.VideoEdge4.Common
{
	[DataContract( Namespace = "CalmeLio.Common.VideoEdge4.Common" )]
	public enum SystemErrorJournalTags
	{
		[EnumMember]
		ActivityCode = 0,
	}

	/// <summary>
	/// Define the set of message format strings supported for VideoEdgeSystemErrorLog table. </summary>
	[DataContract( Namespace = "CalmeLio.Common.VideoEdge4.Common" )]
	public enum SystemErrorMessageFormats
	{
		/// <summary>
		/// Without EnumMember, DataContractSerializer cannot serialize Unknown; only DriverError
		/// can cross the data contract.
		/// </summary>
		Unknown = 0,
		[EnumMember]
		DriverError = 5540,
	}
	/// <summary>
	/// Associated with the event id of the VideoEdgeSystemError events
	/// in the JournalLogData table.
	/// </summary>
	[DataContract( Namespace = "CalmeLio.Common.VideoEdge4.Common" )]
	public enum JournalLogSystemErrorCodes
	{
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// These values match stored event ids, so existing numbers must stay unchanged.
		/// </summary>
		[EnumMember]
		Start = 1,
		[EnumMember]
		Shutdown = 2,
	}
}
