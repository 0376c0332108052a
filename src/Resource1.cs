/*
 * Copies the embedded FerrymanSpoon.cubee resource into a new byte array on every read.
 */
namespace FerrymanSpoon
{
	// Carries the embedded asset bundle.
	internal class Resource1
	{
		internal static byte[] cubee
		{
			get
			{
				var memory = new System.IO.MemoryStream();
				typeof(Resource1).Assembly.GetManifestResourceStream("FerrymanSpoon.cubee").CopyTo(memory);
				return memory.ToArray();
			}
		}
	}
}
