using Android.Runtime;

namespace Com.Drateza.Positioning
{
	/// <summary>
	/// Binds com.drateza.positioning.DratezaFloorDetector. Each Register name and JNI signature
	/// must match the Java side exactly. The two Started overloads share the Java name started and
	/// differ only by signature, ()Z versus the form that takes a listener.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/positioning/DratezaFloorDetector", "", "Com.Drateza.Positioning.IDratezaFloorDetectorInvoker")]
	public interface IDratezaFloorDetector : global::Android.Runtime.IJavaObject {

		/// <summary>
		///      Retrieves the current floor.
		/// </summary>
		global::Java.Lang.Float CurrentFloor {
			// getCurrentFloor returns a boxed java.lang.Float, so null is representable; check it
			// before converting to float. Only a getter is bound, and there is no setter.
			[global::Android.Runtime.Register ("getCurrentFloor", "()Ljava/lang/Float;", "GetGetCurrentFloorHandler:Com.Drateza.Positioning.IDratezaFloorDetectorInvoker, Drateza.Android")]
			get;
		}

		/// <summary>
		///      Configures floor detector to use the assets provided to Drateza on the Builder.
		/// </summary>
		[global::Android.Runtime.Register ("initialize", "(Lcom/drateza/maps/SuccessListener;)V", "GetInitialize_Lcom_drateza_maps_SuccessListener_Handler:Com.Drateza.Positioning.IDratezaFloorDetectorInvoker, Drateza.Android")]
		void Initialize (global::Com.Drateza.Maps.ISuccessListener p0);

		/// <summary>
		///      Starts detecting the floor with the provided listener. The listener is called when the floor changes
		/// </summary>
		[global::Android.Runtime.Register ("start", "(Lcom/drateza/positioning/DratezaFloorDetectorListener;)V", "GetStart_Lcom_drateza_positioning_DratezaFloorDetectorListener_Handler:Com.Drateza.Positioning.IDratezaFloorDetectorInvoker, Drateza.Android")]
		void Start (global::Com.Drateza.Positioning.IDratezaFloorDetectorListener p0);

		/// <summary>
		///      Checks if the floor detection is active. Used to prevent a registered client to start the detection
		///      independently and also stop it.
		/// </summary>
		[global::Android.Runtime.Register ("started", "()Z", "GetStartedHandler:Com.Drateza.Positioning.IDratezaFloorDetectorInvoker, Drateza.Android")]
		bool Started ();

		/// <summary>
		///      Checks if the floor detection is active with the provided listener.
		/// </summary>
		[global::Android.Runtime.Register ("started", "(Lcom/drateza/positioning/DratezaFloorDetectorListener;)Z", "GetStarted_Lcom_drateza_positioning_DratezaFloorDetectorListener_Handler:Com.Drateza.Positioning.IDratezaFloorDetectorInvoker, Drateza.Android")]
		bool Started (global::Com.Drateza.Positioning.IDratezaFloorDetectorListener p0);

		/// <summary>
		///      Stops the floor detection with the provided listener.
		/// </summary>
		[global::Android.Runtime.Register ("stop", "(Lcom/drateza/positioning/DratezaFloorDetectorListener;)V", "GetStop_Lcom_drateza_positioning_DratezaFloorDetectorListener_Handler:Com.Drateza.Positioning.IDratezaFloorDetectorInvoker, Drateza.Android")]
		void Stop (global::Com.Drateza.Positioning.IDratezaFloorDetectorListener p0);
	}
}
