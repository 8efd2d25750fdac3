/*
 * Holds printer communication settings with value equality: instances match when their exact
 * runtime types agree and all five settings compare equal, null addresses matching only null.
 */
using System;
using System.Net;

namespace Quavedex.SLIcAPI
{
	public class SLIcCommSettings
	{
		public PrinterCommSettingsEnum PrinterCommSetting { get; set; }
		public IPAddress PrinterIP { get; set; }
		public IPAddress PrinterGateway { get; set; }
		public IPAddress PrinterNetmask { get; set; }
		public PrinterBaudRateEnum PrinterBaudRate { get; set; }

		protected bool Equals(SLIcCommSettings other)
		{
			return PrinterCommSetting.Equals(other.PrinterCommSetting) &&
				Equals(PrinterIP, other.PrinterIP) &&
				Equals(PrinterGateway, other.PrinterGateway) &&
				Equals(PrinterNetmask, other.PrinterNetmask) &&
				PrinterBaudRate.Equals(other.PrinterBaudRate);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// Exact type comparison, so an instance never equals one of a derived type.
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((SLIcCommSettings)obj);
		}

		public override int GetHashCode()
		{
			// Each field folds in by multiplying the running hash by 397 and XORing; unchecked
			// lets overflow wrap rather than throw, and null addresses add 0.
			unchecked
			{
				int hashCode = PrinterCommSetting.GetHashCode();
				hashCode = (hashCode * 397) ^ (PrinterIP != null ? PrinterIP.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (PrinterGateway != null ? PrinterGateway.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (PrinterNetmask != null ? PrinterNetmask.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ PrinterBaudRate.GetHashCode();
				return hashCode;
			}
		}
	}
}
