using System.Runtime.Serialization;

namespace CalmeLio.Common.VideoEdge4.Common
{
	/// <summary>
	/// DataContract mapping journal tag with constant int value.
	/// </summary>
	[DataContract( Namespace = "CalmeLio.Common.VideoEdge4.Common" )]
	public enum SystemActivityJournalTags
	{
		[EnumMember]
		ActivityCode = 0,
	};

	/// <summary>
	/// Define the set of message format strings supported for VideoEdgeSystemActivityLog table. </summary>
	[DataContract( Namespace = "CalmeLio.Common.VideoEdge4.Common" )]
	public enum SystemActivityMessageFormats
	{
		/// <summary>
		/// Unknown has no [EnumMember], so the data contract serializer cannot send it.
		/// DriverActivity is the only value that serializes.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// 5540 is the MessageId returned by SystemActivityFormat5540.
		/// </summary>
		[EnumMember]
		DriverActivity = 5540,
	}
	/// <summary>
	/// Associated with the event id of the VideoEdgeSystemActivity events
	/// in the JournalLogData table.
	/// </summary>
	[DataContract( Namespace = "CalmeLio.Common.VideoEdge4.Common" )]
	public enum JournalLogSystemActivityCodes
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Started = 1,
		[EnumMember]
		Shutdown = 2,
	}

	/// <summary>
	/// This enum is not a data contract. NoMsg = 0 is its default, and the later members are
	/// numbered 1 and 2 implicitly, so inserting a member shifts their values.
	/// </summary>
	public enum UnitStatusMessages
	{
		NoMsg = 0,
		VideoRetrieval,
		TransferFileCreateInterruptionMessageBox
	}
}
