/*
 * Binds a Java date-and-time formatting interface for use from C#, in both directions.
 * IDateTimeInterpreter is the managed contract. IDateTimeInterpreterInvoker wraps a Java object
 * that implements it, so a managed call to InterpretDate or InterpretTime reaches Java through
 * method ids cached against the peer's own class. The reverse path runs through the static n_
 * methods. The Register connectors name the Get…Handler methods, which build and cache delegates;
 * these turn JNI arguments into managed objects, call the managed implementation and return a new
 * Java string. An invoker holds one global class reference from construction until Dispose.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Taltetix.Weekview {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='DateTimeInterpreter']"
	[Register ("com/taltetix/weekview/DateTimeInterpreter", "", "Com.Taltetix.Weekview.IDateTimeInterpreterInvoker")]
	public interface IDateTimeInterpreter : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='DateTimeInterpreter']/method[@name='interpretDate' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
		[Register ("interpretDate", "(Ljava/util/Calendar;)Ljava/lang/String;", "GetInterpretDate_Ljava_util_Calendar_Handler:Com.Taltetix.Weekview.IDateTimeInterpreterInvoker, AndroidWeekView")]
		string InterpretDate (global::Java.Util.Calendar p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='DateTimeInterpreter']/method[@name='interpretTime' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("interpretTime", "(I)Ljava/lang/String;", "GetInterpretTime_IHandler:Com.Taltetix.Weekview.IDateTimeInterpreterInvoker, AndroidWeekView")]
		string InterpretTime (int p0);
	}

	[global::Android.Runtime.Register ("com/taltetix/weekview/DateTimeInterpreter", DoNotGenerateAcw=true)]
	internal class IDateTimeInterpreterInvoker : global::Java.Lang.Object, IDateTimeInterpreter {

		/// <summary>
		/// Looked up once per process and used only by Validate to check incoming handles; method
		/// ids come from the per-instance class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/taltetix/weekview/DateTimeInterpreter");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDateTimeInterpreterInvoker); }
		}

		/// <summary>
		/// Global reference to the runtime class of this particular peer, so ThresholdClass and the
		/// method ids follow the actual Java implementation; it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IDateTimeInterpreter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDateTimeInterpreter> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.taltetix.weekview.DateTimeInterpreter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is deleted once and then zeroed, so a second Dispose skips the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the constructor initializer, so an incompatible handle throws
		/// before the base class takes it over.
		/// </summary>
		public IDateTimeInterpreterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a JNI local reference that is valid only during the current
			// native call, so it is promoted to a global reference and the local one is freed
			// right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_interpretDate_Ljava_util_Calendar_;
#pragma warning disable 0169
		static Delegate GetInterpretDate_Ljava_util_Calendar_Handler ()
		{
			// Built on first request and kept in a static field, so every registration gets the
			// same delegate and the field keeps it reachable.
			if (cb_interpretDate_Ljava_util_Calendar_ == null)
				cb_interpretDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InterpretDate_Ljava_util_Calendar_);
			return cb_interpretDate_Ljava_util_Calendar_;
		}

		static IntPtr n_InterpretDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the JNI references belong to the calling frame; the wrappers
			// must not free them.
			global::Com.Taltetix.Weekview.IDateTimeInterpreter __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.IDateTimeInterpreter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.InterpretDate (p0));
		}
#pragma warning restore 0169

		IntPtr id_interpretDate_Ljava_util_Calendar_;
		public string InterpretDate (global::Java.Util.Calendar p0)
		{
			// The id is cached per instance rather than statically because it is resolved against
			// this object's own class_ref.
			if (id_interpretDate_Ljava_util_Calendar_ == IntPtr.Zero)
				id_interpretDate_Ljava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "interpretDate", "(Ljava/util/Calendar;)Ljava/lang/String;");
			// TransferLocalRef lets GetString take over and free the local string reference
			// returned by the Java call.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_interpretDate_Ljava_util_Calendar_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_interpretTime_I;
#pragma warning disable 0169
		static Delegate GetInterpretTime_IHandler ()
		{
			if (cb_interpretTime_I == null)
				cb_interpretTime_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_InterpretTime_I);
			return cb_interpretTime_I;
		}

		static IntPtr n_InterpretTime_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.IDateTimeInterpreter __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.IDateTimeInterpreter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.InterpretTime (p0));
		}
#pragma warning restore 0169

		IntPtr id_interpretTime_I;
		public string InterpretTime (int p0)
		{
			if (id_interpretTime_I == IntPtr.Zero)
				id_interpretTime_I = JNIEnv.GetMethodID (class_ref, "interpretTime", "(I)Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_interpretTime_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}
	}
}
