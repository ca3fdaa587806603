// Stand-in for Mono.Android's Android.Runtime (RegisterAttribute, JNIEnv, JValue, JniHandleOwnership,
// JNINativeWrapper, IJavaObject, JavaList<T>). No Java VM exists here: every JNIEnv call does nothing
// and returns the default value (IntPtr.Zero, 0, null), so a binding runs without a Java peer.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	public struct JValue
	{
		public JValue (IJavaObject value) { }
		public JValue (IntPtr value) { }
		public JValue (int value) { }
		public JValue (long value) { }
		public JValue (float value) { }
		public JValue (double value) { }
		public JValue (bool value) { }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate as given, unlike Xamarin.Android, which wraps it so that an
		/// exception thrown in managed code is reported instead of crossing into Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JNIEnv
	{
		public static IntPtr FindClass (string classname) => IntPtr.Zero;
		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle;
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => IntPtr.Zero;

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }

		public static float GetFloatField (IntPtr jobject, IntPtr jfieldID) => 0;
		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => IntPtr.Zero;
		public static void SetField (IntPtr jobject, IntPtr jfieldID, float val) { }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => IntPtr.Zero;

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
		public static IntPtr NewString (string text) => IntPtr.Zero;
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => null;
		/// <summary>
		/// Always false here, so IDateTimeInterpreterInvoker's Validate rejects every handle with
		/// InvalidCastException, while JNI tests the object's actual class.
		/// </summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => false;
		public static string GetClassNameFromInstance (IntPtr jobject) => null;
		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;
		/// <summary>
		/// Returns the same pointer, unlike JNI, which creates a new global reference that must be
		/// deleted separately.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static void DeleteLocalRef (IntPtr jobject) { }
		public static void DeleteGlobalRef (IntPtr jobject) { }
	}

	public class JavaList<T>
	{
		public static IntPtr ToLocalJniHandle (IList<T> items) => IntPtr.Zero;
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
	}
}
