/*
 * Declares a delegate with the same no-argument, void shape as OnInfo.
 */
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	/// <summary>
	/// ComVisible(false) keeps the delegate out of what COM sees.
	/// </summary>
	[ComVisible(false)]
	public delegate void IMaliyetMuhasebesiEvents_OnInfoEventHandler();
}
