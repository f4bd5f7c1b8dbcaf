using Android.Runtime;

namespace Com.Drateza.Positioning
{
	/// <summary>
	/// Binds com.drateza.positioning.DratezaSpaceDetector and mirrors the floor detector:
	/// initialize takes a SuccessListener, and start, started and stop take a listener. Started is
	/// overloaded under one Java name and resolved by JNI signature, ()Z versus the listener form.
	/// GetCurrentSpace takes the listener because its result follows that listener's configuration.
	/// Keep all names and signatures in step with the Java interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/positioning/DratezaSpaceDetector", "", "Com.Drateza.Positioning.IDratezaSpaceDetectorInvoker")]
	public interface IDratezaSpaceDetector : global::Android.Runtime.IJavaObject {

		/// <summary>
		///      Retrieves the current space based on the listener's configuration.
		/// </summary>
		/// <returns>
		///      Current space based on the listener's configuration.
		/// </returns>
		[global::Android.Runtime.Register ("getCurrentSpace", "(Lcom/drateza/positioning/DratezaSpaceDetectorListener;)Lcom/drateza/maps/DratezaEntity;", "GetGetCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_Handler:Com.Drateza.Positioning.IDratezaSpaceDetectorInvoker, Drateza.Android")]
		global::Com.Drateza.Maps.DratezaEntity GetCurrentSpace (global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0);

		/// <summary>
		///      Configures space detector to use the assets provided to Drateza on the Builder.
		/// </summary>
		[global::Android.Runtime.Register ("initialize", "(Lcom/drateza/maps/SuccessListener;)V", "GetInitialize_Lcom_drateza_maps_SuccessListener_Handler:Com.Drateza.Positioning.IDratezaSpaceDetectorInvoker, Drateza.Android")]
		void Initialize (global::Com.Drateza.Maps.ISuccessListener p0);

		/// <summary>
		///      Starts detecting a space in a building based on position.
		///      The listener is called when a new space is detected.
		/// </summary>
		[global::Android.Runtime.Register ("start", "(Lcom/drateza/positioning/DratezaSpaceDetectorListener;)V", "GetStart_Lcom_drateza_positioning_DratezaSpaceDetectorListener_Handler:Com.Drateza.Positioning.IDratezaSpaceDetectorInvoker, Drateza.Android")]
		void Start (global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0);

		/// <summary>
		///      Checks if space detection is active. Used to prevent a registered client to start the detection
		///      independently and also stop it.
		/// </summary>
		[global::Android.Runtime.Register ("started", "()Z", "GetStartedHandler:Com.Drateza.Positioning.IDratezaSpaceDetectorInvoker, Drateza.Android")]
		bool Started ();

		/// <summary>
		///      Checks if space detection is active with the provided listener.
		/// </summary>
		[global::Android.Runtime.Register ("started", "(Lcom/drateza/positioning/DratezaSpaceDetectorListener;)Z", "GetStarted_Lcom_drateza_positioning_DratezaSpaceDetectorListener_Handler:Com.Drateza.Positioning.IDratezaSpaceDetectorInvoker, Drateza.Android")]
		bool Started (global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0);

		/// <summary>
		///      Stops space detection with the provided listener.
		/// </summary>
		[global::Android.Runtime.Register ("stop", "(Lcom/drateza/positioning/DratezaSpaceDetectorListener;)V", "GetStop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_Handler:Com.Drateza.Positioning.IDratezaSpaceDetectorInvoker, Drateza.Android")]
		void Stop (global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0);
	}
}
