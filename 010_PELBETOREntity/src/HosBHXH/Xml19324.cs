namespace PELBETOR.Entity.HosBHXH
{
	/// <summary>
	/// The summary part (xml1) of a visit record from the card-check gateway; nothing reads its
	/// fields, so it holds none.
	/// </summary>
	public class Xml19324
	{
	}
}
