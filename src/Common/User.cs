namespace Lormebex.Common
{
	// The signed-in user; the start stands in for the sign-in and sets Current from the OS account name.
	public class User
	{
		public static User Current;
		/// <summary>
		/// Printed after "Badanie wykonał" and used as the default examiner.
		/// </summary>
		public readonly string Podpis;

		public User(string podpis)
		{
			Podpis = podpis;
		}
	}
}
