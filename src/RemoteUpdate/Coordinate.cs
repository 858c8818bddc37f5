namespace Ixretec.RemoteUpdate
{
	/// <summary>
	/// A point of a geofence, in degrees.
	/// </summary>
	public class Coordinate
	{
		public Coordinate(decimal latitude, decimal longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public decimal Latitude { get; set; }
		public decimal Longitude { get; set; }
	}
}
