/*
 * Print options: preview or direct print, two copy labels and a flag. There are nested option sets
 * per billing kind, which start null. The constructor repeats the initializer defaults.
 */
namespace PELBETOR.Entity.Common
{
	public class EOptionPrint
	{
		public bool Preview { get; set; } = true;
		public bool Directly { get; set; } = false;
		public string LienIn_01 { get; set; } = "";
		public string LienIn_02 { get; set; } = "";
		public bool? IsUseByOpt { get; set; } = false;
		public EOptionPrint()
		{
			Preview = true;
			Directly = false;
			LienIn_01 = "";
			LienIn_02 = "";
			IsUseByOpt = false;
		}

		public EOptionPrint OptThuphi { get; set; }
		public EOptionPrint OptBhyt { get; set; }
		public EOptionPrint OptTreem { get; set; }
		public EOptionPrint OptKsk { get; set; }
		public EOptionPrint OptNhathuoc { get; set; }
	}
}
