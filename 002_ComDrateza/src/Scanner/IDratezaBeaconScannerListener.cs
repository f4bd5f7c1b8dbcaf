using Android.Runtime;

namespace Com.Drateza.Scanner
{
	/// <summary>
	/// Binds com.drateza.scanner.DratezaBeaconScannerListener. In didRangeBeacons the JNI
	/// signature carries only java.util.List, so the DratezaRangedBeacon element type is declared
	/// on the C# side.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/scanner/DratezaBeaconScannerListener", "", "Com.Drateza.Scanner.IDratezaBeaconScannerListenerInvoker")]
	public interface IDratezaBeaconScannerListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Each callback here receives the originating DratezaBeaconScanner as its first argument.
		/// </summary>
		[global::Android.Runtime.Register ("didChangeNearestBeacon", "(Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/scanner/DratezaRangedBeacon;)V", "GetDidChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_Handler:Com.Drateza.Scanner.IDratezaBeaconScannerListenerInvoker, Drateza.Android")]
		void DidChangeNearestBeacon (global::Com.Drateza.Scanner.DratezaBeaconScanner p0, global::Com.Drateza.Scanner.DratezaRangedBeacon p1);

		/// <summary>
		///      Triggered when the scanner ranges beacons.
		/// </summary>
		[global::Android.Runtime.Register ("didRangeBeacons", "(Lcom/drateza/scanner/DratezaBeaconScanner;Ljava/util/List;)V", "GetDidRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_Handler:Com.Drateza.Scanner.IDratezaBeaconScannerListenerInvoker, Drateza.Android")]
		void DidRangeBeacons (global::Com.Drateza.Scanner.DratezaBeaconScanner p0, global::System.Collections.Generic.IList<global::Com.Drateza.Scanner.DratezaRangedBeacon> p1);

		/// <summary>
		/// Returns a boolean verdict on one candidate beacon, using the same argument pair as
		/// didChangeNearestBeacon.
		/// </summary>
		[global::Android.Runtime.Register ("isValidNearestBeacon", "(Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/scanner/DratezaRangedBeacon;)Z", "GetIsValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_Handler:Com.Drateza.Scanner.IDratezaBeaconScannerListenerInvoker, Drateza.Android")]
		bool IsValidNearestBeacon (global::Com.Drateza.Scanner.DratezaBeaconScanner p0, global::Com.Drateza.Scanner.DratezaRangedBeacon p1);
	}
}
