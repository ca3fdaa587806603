/*
 * Wraps the Java week-view event class so C# can create events and read their name, times and
 * colour. Each property getter either calls the Java getter through a method id that is looked up
 * once and cached in a static field, or returns the matching private field when the object has no
 * Java peer (Handle is zero). The constructor fills those fields before it creates the Java
 * instance, so both paths give the same name and times. The colour field changes only through the
 * setter.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Taltetix.Weekview {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']"
	[global::Android.Runtime.Register ("com/taltetix/weekview/WeekViewEvent", DoNotGenerateAcw=true)]
	public partial class WeekViewEvent : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass with the ref argument stores the class handle in java_class_handle, so the
		/// lookup runs only on the first read.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/taltetix/weekview/WeekViewEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WeekViewEvent); }
		}

		/// <summary>
		/// The values given on this side are kept here too. Without a Java peer (Handle is zero, as
		/// where no Java VM runs) the getters read them back from here.
		/// </summary>
		int color;
		string name;
		global::Java.Util.Calendar startTime;
		global::Java.Util.Calendar endTime;

		/// <summary>
		/// Used when a Java object already exists; transfer says whether this wrapper takes over
		/// that reference.
		/// </summary>
		protected WeekViewEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_JLjava_lang_String_Ljava_util_Calendar_Ljava_util_Calendar_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/constructor[@name='WeekViewEvent' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Calendar'] and parameter[4][@type='java.util.Calendar']]"
		[Register (".ctor", "(JLjava/lang/String;Ljava/util/Calendar;Ljava/util/Calendar;)V", "")]
		public unsafe WeekViewEvent (long p0, string p1, global::Java.Util.Calendar p2, global::Java.Util.Calendar p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, no second Java instance is created, and the
			// fields stay unset because the getters then go to Java.
			if (Handle != IntPtr.Zero)
				return;

			// p0 goes only to the Java constructor; no managed field keeps it.
			this.name = p1;
			this.startTime = p2;
			this.endTime = p3;
			// The string becomes a JNI local reference here; the finally block deletes it on every
			// path, including the early return after the subclass branch.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// A managed subclass needs the Java type generated for it, not the base Java
				// class, so it is created from its own Type and the constructor signature; only an
				// exact WeekViewEvent uses the cached constructor id.
				if (GetType () != typeof (WeekViewEvent)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(JLjava/lang/String;Ljava/util/Calendar;Ljava/util/Calendar;)V", new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(JLjava/lang/String;Ljava/util/Calendar;Ljava/util/Calendar;)V", new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
					return;
				}

				// Resolved once and shared by all instances, since it belongs to the fixed
				// WeekViewEvent class.
				if (id_ctor_JLjava_lang_String_Ljava_util_Calendar_Ljava_util_Calendar_ == IntPtr.Zero)
					id_ctor_JLjava_lang_String_Ljava_util_Calendar_Ljava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "<init>", "(JLjava/lang/String;Ljava/util/Calendar;Ljava/util/Calendar;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_JLjava_lang_String_Ljava_util_Calendar_Ljava_util_Calendar_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JLjava_lang_String_Ljava_util_Calendar_Ljava_util_Calendar_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_getColor;
		static IntPtr id_setColor_I;
		public int Color {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='getColor' and count(parameter)=0]"
			[Register ("getColor", "()I", "")]
			get {
				// Without a peer this returns the field, which stays 0 until the setter has run.
				if (Handle == IntPtr.Zero)
					return color;
				if (id_getColor == IntPtr.Zero)
					id_getColor = JNIEnv.GetMethodID (class_ref, "getColor", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getColor);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='setColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setColor", "(I)V", "")]
			set {
				// The field is written before the Java call, so an object without a peer still
				// reads back the new value.
				color = value;
				if (id_setColor_I == IntPtr.Zero)
					id_setColor_I = JNIEnv.GetMethodID (class_ref, "setColor", "(I)V");
				JNIEnv.CallVoidMethod  (Handle, id_setColor_I, new JValue (value));
			}
		}

		static IntPtr id_getEndTime;
		public global::Java.Util.Calendar EndTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='getEndTime' and count(parameter)=0]"
			[Register ("getEndTime", "()Ljava/util/Calendar;", "")]
			get {
				if (Handle == IntPtr.Zero)
					return endTime;
				if (id_getEndTime == IntPtr.Zero)
					id_getEndTime = JNIEnv.GetMethodID (class_ref, "getEndTime", "()Ljava/util/Calendar;");
				// GetObject takes over the returned local reference (TransferLocalRef); with a
				// peer, the Calendar comes from Java, not from the endTime field.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod  (Handle, id_getEndTime), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getName;
		public string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				if (Handle == IntPtr.Zero)
					return name;
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// With a peer, the name is read from Java each time and converted from the
				// returned local string reference, which GetString then frees.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getStartTime;
		public global::Java.Util.Calendar StartTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='getStartTime' and count(parameter)=0]"
			[Register ("getStartTime", "()Ljava/util/Calendar;", "")]
			get {
				if (Handle == IntPtr.Zero)
					return startTime;
				if (id_getStartTime == IntPtr.Zero)
					id_getStartTime = JNIEnv.GetMethodID (class_ref, "getStartTime", "()Ljava/util/Calendar;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod  (Handle, id_getStartTime), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
