using System.Diagnostics;
using System.Resources;
namespace Obsalin
{
	public class OlxUser
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OlxUserData _data;

		public OlxUserData data {
			get { return _data; }
			set { _data = value; }
		}
	}
}
