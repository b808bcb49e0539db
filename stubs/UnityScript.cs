// Stand-in for UnityScript's Array: the list that LoadWords fills.
namespace UnityScript.Lang
{
	public class Array : System.Collections.ArrayList {}
}
