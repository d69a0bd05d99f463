namespace Lormebex.Common
{
	/// <summary>
	/// The signed-in user. The program's sign-in is not part of this module:
	/// the start stands in for it and sets Current from the OS account name.
	/// </summary>
	public class User
	{
		public static User Current;
		public readonly string Podpis;

		public User(string podpis)
		{
			Podpis = podpis;
		}
	}
}
