using System.Collections.Generic;

namespace Ixretec.RemoteUpdate
{
	/// <summary>
	/// One item of a version 3 update: its tag and its data.
	/// </summary>
	public class UpdateRequest3Item
	{
		public UpdateRequest3Item(UpdateRequest3Tag tag, IList<byte> data)
		{
			Tag = tag;
			Data = data;
		}

		public UpdateRequest3Tag Tag { get; private set; }
		public IList<byte> Data { get; private set; }
	}
}
