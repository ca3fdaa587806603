using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Taltetix.Weekview {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']"
	[global::Android.Runtime.Register ("com/taltetix/weekview/WeekView", DoNotGenerateAcw=true)]
	public partial class WeekView : global::Android.Views.View {

		/// <summary>
		/// This constant is kept only for compatibility with the Java field of the same name.
		/// Because it is marked obsolete, using it gives a compiler warning.
		/// </summary>
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("LENGTH_LONG")]
		public const int LengthLong = (int) (2);
		/// <summary>
		/// LengthShort mirrors the Java field LENGTH_SHORT in the same way LengthLong mirrors
		/// LENGTH_LONG. Because it is a const, its value is copied into calling assemblies when
		/// they are built, so a change here only reaches callers after they are rebuilt.
		/// </summary>
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("LENGTH_SHORT")]
		public const int LengthShort = (int) (1);

		/// <summary>
		/// This field caches the Java class reference that FindClass fills in on first use.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// The new modifier hides the same-named static member inherited from the Android View
		/// wrapper, so every GetMethodID call in this class resolves against the WeekView Java
		/// class and not against android.view.View.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// FindClass resolves the class once and stores it in java_class_handle. Later
				// calls reuse the cached handle.
				return JNIEnv.FindClass ("com/taltetix/weekview/WeekView", ref java_class_handle);
			}
		}

		/// <summary>
		/// The JNI base uses ThresholdClass and ThresholdType to tell an exact WeekView from a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			// Each accessor passes this value to CallNonvirtual...Method on its subclass path, so
			// the Java implementation found through this class is the one that runs.
			get { return class_ref; }
		}

		/// <summary>
		/// ThresholdType is compared with GetType() in every accessor and method below. Only an
		/// instance whose runtime type is exactly WeekView takes the plain virtual-call path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			// typeof(WeekView) is fixed here, so a managed subclass compares unequal and always
			// takes the nonvirtual branch.
			get { return typeof (WeekView); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. transfer
		/// says whether the wrapper now owns the passed reference.
		/// </summary>
		protected WeekView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This id stays IntPtr.Zero until an exact WeekView is first built with the three-argument
		/// constructor. The subclass path never reads or sets it, because it works from the
		/// signature string instead.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/constructor[@name='WeekView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe WeekView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this instance is already bound to a Java object, for example
			// when the runtime activates it from Java. Creating a second Java peer here would
			// orphan the first one.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass must be created through its own generated Java type so that Java
			// calls on overridden members reach the subclass. The base-class constructor id would
			// build a plain WeekView peer instead.
			if (GetType () != typeof (WeekView)) {
				// StartCreateInstance is given the managed subclass type and the JNI signature
				// string, so the runtime allocates the Java type registered for that subclass and
				// finds the matching constructor by signature rather than through the cached id
				// below.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", new JValue (p0), new JValue (p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				// The same three arguments are passed again to FinishCreateInstance. They must
				// match the ones given to StartCreateInstance, since this second call is the one
				// that actually runs the Java constructor body.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", new JValue (p0), new JValue (p1), new JValue (p2));
				// Returning here keeps the exact-WeekView path below from running, which would
				// otherwise allocate a second Java object and replace the handle just set.
				return;
			}

			// The constructor method id is looked up once and cached in a static. It stays valid
			// for as long as the class is loaded.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			// StartCreateInstance allocates the Java object and hands back a local reference.
			// TransferLocalRef lets this wrapper take ownership of that reference.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue (p0), new JValue (p1), new JValue (p2)),
					JniHandleOwnership.TransferLocalRef);
			// FinishCreateInstance runs the Java constructor only after the handle is set. Any
			// callbacks made during construction can then find this managed instance.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Cached constructor id for the two-argument form, taking a Context and an IAttributeSet.
		/// It is filled only by an exact WeekView construction and then reused by every later one.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/constructor[@name='WeekView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe WeekView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer already exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass goes through its own Java type so that its overrides stay reachable from
			// Java.
			if (GetType () != typeof (WeekView)) {
				// For a subclass, the Java type registered for GetType() is allocated with the
				// Context and attribute-set signature, and the returned local reference is handed
				// to this wrapper.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs only now, after SetHandle, with the same two arguments
				// that were used to allocate the object.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1));
				// Leaving early prevents the base WeekView allocation below from also running for
				// a subclass.
				return;
			}

			// The constructor method id is cached after the first lookup.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			// With the cached id, the plain Java WeekView is allocated. TransferLocalRef lets the
			// wrapper take the returned local reference and manage it from here on.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			// Running the constructor after the handle is set lets a callback made during Java
			// construction find this managed wrapper already bound.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached constructor id for the one-argument form taking only a Context. Like the other
		/// constructor ids, it is resolved once and is valid while the class stays loaded.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/constructor[@name='WeekView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe WeekView (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer already exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass goes through its own Java type so that its overrides stay reachable from
			// Java.
			if (GetType () != typeof (WeekView)) {
				// The subclass's own Java type is allocated with the single Context argument,
				// matched by the signature string instead of a cached id.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor with the same Context that was
				// passed to StartCreateInstance.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				// The early return skips the exact-WeekView path, so only one Java peer is made
				// for this instance.
				return;
			}

			// The constructor method id is cached after the first lookup.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// The exact WeekView peer is allocated through the cached one-argument constructor id,
			// and the wrapper takes ownership of the returned local reference.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			// The constructor body runs last, so managed code reached from Java during
			// construction already sees a valid Handle.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// cb_getColumnGap holds the native-callable delegate for getColumnGap. It stays null until
		/// GetGetColumnGapHandler first runs, and that same object is handed back on every later
		/// call.
		/// </summary>
		static Delegate cb_getColumnGap;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created lazily and held in a static field. Java keeps calling through
		/// the native registration, so the delegate must not be collected.
		/// </summary>
		static Delegate GetGetColumnGapHandler ()
		{
			if (cb_getColumnGap == null)
				cb_getColumnGap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetColumnGap);
			// Returning the cached field means that repeated registration requests share one
			// delegate instead of allocating a new one each time.
			return cb_getColumnGap;
		}

		/// <summary>
		/// Java calls this entry point when it invokes getColumnGap on an instance whose class has
		/// a managed override. It forwards to the managed property.
		/// </summary>
		static int n_GetColumnGap (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer applies because the incoming reference belongs to the JNI call frame.
			// The caller releases it, not this wrapper.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ColumnGap is virtual, so when a subclass overrides it, that override supplies the
			// int Java receives. The value is returned as is, with no conversion.
			return __this.ColumnGap;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setColumnGap_I caches the delegate for setColumnGap, typed as Action over the JNI
		/// environment, the object and one int to match the (I)V signature.
		/// </summary>
		static Delegate cb_setColumnGap_I;
#pragma warning disable 0169
		/// <summary>
		/// The runtime looks this getter up by the name given in the setter's Register attribute
		/// when it needs a native entry point for setColumnGap.
		/// </summary>
		static Delegate GetSetColumnGap_IHandler ()
		{
			if (cb_setColumnGap_I == null)
				cb_setColumnGap_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetColumnGap_I);
			// The cached setter delegate is returned unchanged on every call after the first.
			return cb_setColumnGap_I;
		}

		/// <summary>
		/// Java calls this entry point for setColumnGap. It assigns the managed property so that
		/// any override runs.
		/// </summary>
		static void n_SetColumnGap_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// __this is resolved from the incoming object handle, so the managed subclass instance
			// that owns the Java object is the one whose property is set.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs the subclass setter when one exists. If that setter
			// calls base, the base setter takes the nonvirtual path and reaches the Java
			// implementation without coming back here.
			__this.ColumnGap = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// id_getColumnGap caches the method id of getColumnGap for the virtual path. Zero means it
		/// has not been resolved yet.
		/// </summary>
		static IntPtr id_getColumnGap;
		/// <summary>
		/// ColumnGap maps to the Java getColumnGap and setColumnGap pair. Both directions pass a
		/// plain int, and the managed side applies no range check or conversion.
		/// </summary>
		public virtual int ColumnGap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getColumnGap' and count(parameter)=0]"
			[Register ("getColumnGap", "()I", "GetGetColumnGapHandler")]
			get {
				// The method id is resolved on first use and then cached.
				if (id_getColumnGap == IntPtr.Zero)
					id_getColumnGap = JNIEnv.GetMethodID (class_ref, "getColumnGap", "()I");
				try {
					// For an exact WeekView a virtual JNI call is enough. A subclass instead calls
					// nonvirtually on ThresholdClass, so that the Java implementation runs rather
					// than dispatching back into the managed override and recursing.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getColumnGap);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColumnGap", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setColumnGap' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setColumnGap", "(I)V", "GetSetColumnGap_IHandler")]
			set {
				// The setter caches its own method id, separate from the getter's, and resolves it
				// on the first write.
				if (id_setColumnGap_I == IntPtr.Zero)
					id_setColumnGap_I = JNIEnv.GetMethodID (class_ref, "setColumnGap", "(I)V");
				try {
					// JValue wraps the int as a JNI argument. On the subclass branch the method id
					// for ThresholdClass is looked up with GetMethodID on every write rather than
					// taken from the cache.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setColumnGap_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setColumnGap", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getDateTimeInterpreter caches the delegate for the Java getter that returns an
		/// object. Its Func signature returns an IntPtr because the result crosses JNI as a handle.
		/// </summary>
		static Delegate cb_getDateTimeInterpreter;
#pragma warning disable 0169
		/// <summary>
		/// This handler getter is named in the Register attribute on DateTimeInterpreter's getter
		/// and is called when the native entry point is needed.
		/// </summary>
		static Delegate GetGetDateTimeInterpreterHandler ()
		{
			if (cb_getDateTimeInterpreter == null)
				cb_getDateTimeInterpreter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDateTimeInterpreter);
			// The same delegate instance is returned after the first creation.
			return cb_getDateTimeInterpreter;
		}

		/// <summary>
		/// Java calls this to read the interpreter through a managed override. The Java caller owns
		/// the returned local reference.
		/// </summary>
		static IntPtr n_GetDateTimeInterpreter (IntPtr jnienv, IntPtr native__this)
		{
			// The incoming this-handle is only borrowed for the duration of the call, so it is
			// wrapped without taking ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a fresh local reference for Java to receive.
			return JNIEnv.ToLocalJniHandle (__this.DateTimeInterpreter);
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setDateTimeInterpreter_... caches the delegate for the setter whose single argument
		/// is an object handle.
		/// </summary>
		static Delegate cb_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this getter by the name in the setter's Register attribute.
		/// </summary>
		static Delegate GetSetDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_Handler ()
		{
			// The delegate is built the first time this finds the field null and reused after
			// that.
			if (cb_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_ == null)
				cb_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_);
			// The cached setter delegate is returned.
			return cb_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_;
		}

		/// <summary>
		/// native_p0 is the interpreter argument as a raw JNI handle, converted to a managed
		/// interface below before the property is assigned.
		/// </summary>
		static void n_SetDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The view wrapper is looked up from the Java handle without taking ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped without taking ownership, because the JNI frame still owns
			// native_p0.
			global::Com.Taltetix.Weekview.IDateTimeInterpreter p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.IDateTimeInterpreter> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The property setter runs virtually, so an override in a subclass sees the converted
			// interface rather than the raw handle.
			__this.DateTimeInterpreter = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getDateTimeInterpreter, used only on the exact-WeekView path.
		/// </summary>
		static IntPtr id_getDateTimeInterpreter;
		/// <summary>
		/// DateTimeInterpreter reads and writes an object implementing IDateTimeInterpreter. Each
		/// get asks Java again rather than keeping a managed copy.
		/// </summary>
		public virtual global::Com.Taltetix.Weekview.IDateTimeInterpreter DateTimeInterpreter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getDateTimeInterpreter' and count(parameter)=0]"
			[Register ("getDateTimeInterpreter", "()Lcom/taltetix/weekview/DateTimeInterpreter;", "GetGetDateTimeInterpreterHandler")]
			get {
				// The getter's method id is resolved once, against the WeekView class, and then
				// reused.
				if (id_getDateTimeInterpreter == IntPtr.Zero)
					id_getDateTimeInterpreter = JNIEnv.GetMethodID (class_ref, "getDateTimeInterpreter", "()Lcom/taltetix/weekview/DateTimeInterpreter;");
				// GetObject converts the returned handle to the interface type, so the result may
				// be a managed implementor or an invoker wrapping a Java object.
				try {
					// The Java getter returns a local reference. TransferLocalRef hands it to the
					// wrapper, which releases it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.IDateTimeInterpreter> (JNIEnv.CallObjectMethod (Handle, id_getDateTimeInterpreter), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.IDateTimeInterpreter> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDateTimeInterpreter", "()Lcom/taltetix/weekview/DateTimeInterpreter;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setDateTimeInterpreter' and count(parameter)=1 and parameter[1][@type='com.taltetix.weekview.DateTimeInterpreter']]"
			[Register ("setDateTimeInterpreter", "(Lcom/taltetix/weekview/DateTimeInterpreter;)V", "GetSetDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_Handler")]
			set {
				// The setter uses a separately cached id for setDateTimeInterpreter with its
				// object-typed signature.
				if (id_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_ == IntPtr.Zero)
					id_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_ = JNIEnv.GetMethodID (class_ref, "setDateTimeInterpreter", "(Lcom/taltetix/weekview/DateTimeInterpreter;)V");
				try {
					// new JValue(value) passes the handle of the managed object as the JNI
					// argument. The Java side then holds its own reference to that object.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDateTimeInterpreter", "(Lcom/taltetix/weekview/DateTimeInterpreter;)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getDayBackgroundColor caches the delegate through which Java reads DayBackgroundColor
		/// from a managed override.
		/// </summary>
		static Delegate cb_getDayBackgroundColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is looked up by name from the Register attribute on the
		/// DayBackgroundColor getter.
		/// </summary>
		static Delegate GetGetDayBackgroundColorHandler ()
		{
			if (cb_getDayBackgroundColor == null)
				cb_getDayBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDayBackgroundColor);
			return cb_getDayBackgroundColor;
		}

		/// <summary>
		/// This entry point returns the int straight from the managed property. A subclass override
		/// decides the value Java sees.
		/// </summary>
		static int n_GetDayBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			// The view wrapper is found from the Java handle without taking ownership of it.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual property read dispatches to the most derived getter.
			return __this.DayBackgroundColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setDayBackgroundColor_I caches the delegate for setDayBackgroundColor, which takes
		/// one int.
		/// </summary>
		static Delegate cb_setDayBackgroundColor_I;
#pragma warning disable 0169
		/// <summary>
		/// The runtime asks this method for the setter entry point when it registers native methods
		/// for a subclass.
		/// </summary>
		static Delegate GetSetDayBackgroundColor_IHandler ()
		{
			if (cb_setDayBackgroundColor_I == null)
				cb_setDayBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDayBackgroundColor_I);
			return cb_setDayBackgroundColor_I;
		}

		/// <summary>
		/// p0 is the int Java passed to setDayBackgroundColor, and it is forwarded without
		/// conversion.
		/// </summary>
		static void n_SetDayBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The assignment runs any managed override of the DayBackgroundColor setter.
			__this.DayBackgroundColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getDayBackgroundColor on the virtual path.
		/// </summary>
		static IntPtr id_getDayBackgroundColor;
		/// <summary>
		/// DayBackgroundColor passes an int to and from getDayBackgroundColor and
		/// setDayBackgroundColor. No managed state holds the value between calls.
		/// </summary>
		public virtual int DayBackgroundColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getDayBackgroundColor' and count(parameter)=0]"
			[Register ("getDayBackgroundColor", "()I", "GetGetDayBackgroundColorHandler")]
			get {
				// The id is resolved against class_ref the first time it is needed.
				if (id_getDayBackgroundColor == IntPtr.Zero)
					id_getDayBackgroundColor = JNIEnv.GetMethodID (class_ref, "getDayBackgroundColor", "()I");
				try {
					// On the subclass branch ThresholdClass, which here returns the WeekView
					// class, supplies the implementation that runs, and its method id is fetched
					// anew on every read.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getDayBackgroundColor);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDayBackgroundColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setDayBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDayBackgroundColor", "(I)V", "GetSetDayBackgroundColor_IHandler")]
			set {
				// The setter's method id is cached separately and resolved on the first write.
				if (id_setDayBackgroundColor_I == IntPtr.Zero)
					id_setDayBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setDayBackgroundColor", "(I)V");
				try {
					// An exact WeekView passes the int through CallVoidMethod. A subclass goes
					// through CallNonvirtualVoidMethod so that the Java setter body runs instead
					// of the managed override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDayBackgroundColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDayBackgroundColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getDayNameLength caches the delegate for the obsolete getDayNameLength getter.
		/// </summary>
		static Delegate cb_getDayNameLength;
#pragma warning disable 0169
		/// <summary>
		/// This is the handler getter named in DayNameLength's getter attribute.
		/// </summary>
		static Delegate GetGetDayNameLengthHandler ()
		{
			if (cb_getDayNameLength == null)
				cb_getDayNameLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDayNameLength);
			return cb_getDayNameLength;
		}

		/// <summary>
		/// The int from the managed DayNameLength property is returned to Java unchanged.
		/// </summary>
		static int n_GetDayNameLength (IntPtr jnienv, IntPtr native__this)
		{
			// The view wrapper is obtained from the Java handle without taking ownership of it.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the obsolete property here still dispatches to any override in the subclass.
			return __this.DayNameLength;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setDayNameLength_I caches the setter delegate for setDayNameLength, typed for one int
		/// argument.
		/// </summary>
		static Delegate cb_setDayNameLength_I;
#pragma warning disable 0169
		/// <summary>
		/// The runtime resolves this getter by name for the setter's native entry point.
		/// </summary>
		static Delegate GetSetDayNameLength_IHandler ()
		{
			if (cb_setDayNameLength_I == null)
				cb_setDayNameLength_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDayNameLength_I);
			return cb_setDayNameLength_I;
		}

		/// <summary>
		/// p0 arrives as the int Java passed and is stored through the managed setter.
		/// </summary>
		static void n_SetDayNameLength_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The managed view is found from the incoming handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter runs, so a subclass can intercept writes that come from Java.
			__this.DayNameLength = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getDayNameLength.
		/// </summary>
		static IntPtr id_getDayNameLength;
		/// <summary>
		/// The Obsolete attribute makes any managed use of DayNameLength raise a compiler warning.
		/// The JNI calls underneath are the same as for the other int properties.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual int DayNameLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getDayNameLength' and count(parameter)=0]"
			[Register ("getDayNameLength", "()I", "GetGetDayNameLengthHandler")]
			get {
				// The getter's id is looked up once and cached.
				if (id_getDayNameLength == IntPtr.Zero)
					id_getDayNameLength = JNIEnv.GetMethodID (class_ref, "getDayNameLength", "()I");
				try {
					// The exact type takes the virtual call. A subclass calls the WeekView
					// implementation nonvirtually, fetching its method id again on every read.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getDayNameLength);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDayNameLength", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setDayNameLength' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDayNameLength", "(I)V", "GetSetDayNameLength_IHandler")]
			set {
				// The setter's own id is cached after the first write.
				if (id_setDayNameLength_I == IntPtr.Zero)
					id_setDayNameLength_I = JNIEnv.GetMethodID (class_ref, "setDayNameLength", "(I)V");
				try {
					// The int is wrapped in a JValue for either path, and on the subclass path the
					// method id is looked up again on every write.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDayNameLength_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDayNameLength", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getDefaultEventColor caches the delegate for getDefaultEventColor.
		/// </summary>
		static Delegate cb_getDefaultEventColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced by name from DefaultEventColor's Register attribute.
		/// </summary>
		static Delegate GetGetDefaultEventColorHandler ()
		{
			if (cb_getDefaultEventColor == null)
				cb_getDefaultEventColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDefaultEventColor);
			return cb_getDefaultEventColor;
		}

		/// <summary>
		/// Java reaches this when a managed subclass overrides DefaultEventColor, and it returns
		/// that override's int.
		/// </summary>
		static int n_GetDefaultEventColor (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle without taking ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read picks the most derived getter.
			return __this.DefaultEventColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setDefaultEventColor_I caches the delegate for setDefaultEventColor with one int
		/// argument.
		/// </summary>
		static Delegate cb_setDefaultEventColor_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setter's native entry point on request.
		/// </summary>
		static Delegate GetSetDefaultEventColor_IHandler ()
		{
			if (cb_setDefaultEventColor_I == null)
				cb_setDefaultEventColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultEventColor_I);
			return cb_setDefaultEventColor_I;
		}

		/// <summary>
		/// The int from Java is forwarded unchanged to the managed setter.
		/// </summary>
		static void n_SetDefaultEventColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is resolved from the incoming handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning the virtual property lets a subclass override react to writes made from
			// Java.
			__this.DefaultEventColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getDefaultEventColor.
		/// </summary>
		static IntPtr id_getDefaultEventColor;
		/// <summary>
		/// DefaultEventColor exchanges a plain int with Java in both directions, and the managed
		/// side keeps no copy of it.
		/// </summary>
		public virtual int DefaultEventColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getDefaultEventColor' and count(parameter)=0]"
			[Register ("getDefaultEventColor", "()I", "GetGetDefaultEventColorHandler")]
			get {
				// The id is resolved on the first read.
				if (id_getDefaultEventColor == IntPtr.Zero)
					id_getDefaultEventColor = JNIEnv.GetMethodID (class_ref, "getDefaultEventColor", "()I");
				try {
					// This is the same split as the other properties: a virtual call for the exact
					// type and a nonvirtual call on ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getDefaultEventColor);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultEventColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setDefaultEventColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDefaultEventColor", "(I)V", "GetSetDefaultEventColor_IHandler")]
			set {
				// The setter's id is resolved on the first write and reused.
				if (id_setDefaultEventColor_I == IntPtr.Zero)
					id_setDefaultEventColor_I = JNIEnv.GetMethodID (class_ref, "setDefaultEventColor", "(I)V");
				try {
					// The subclass branch looks up the setter id for ThresholdClass each time
					// rather than using the cached field.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDefaultEventColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultEventColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getEmptyViewClickListener caches the delegate for the Java getter that returns the
		/// empty-view click listener.
		/// </summary>
		static Delegate cb_getEmptyViewClickListener;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is found by name from EmptyViewClickListener's getter attribute.
		/// </summary>
		static Delegate GetGetEmptyViewClickListenerHandler ()
		{
			if (cb_getEmptyViewClickListener == null)
				cb_getEmptyViewClickListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEmptyViewClickListener);
			return cb_getEmptyViewClickListener;
		}

		/// <summary>
		/// The return type is IntPtr because the listener goes back to Java as an object handle.
		/// </summary>
		static IntPtr n_GetEmptyViewClickListener (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the handle without taking ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A fresh local reference is produced for the Java caller, which then owns it.
			return JNIEnv.ToLocalJniHandle (__this.EmptyViewClickListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setEmptyViewClickListener_... caches the delegate for the setter whose argument is a
		/// listener handle.
		/// </summary>
		static Delegate cb_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the native entry point for setEmptyViewClickListener.
		/// </summary>
		static Delegate GetSetEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_Handler ()
		{
			// The delegate is created only when the field is still null.
			if (cb_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_ == null)
				cb_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_);
			// The cached delegate is returned.
			return cb_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_;
		}

		/// <summary>
		/// native_p0 is the listener handle from Java. It is converted to IEmptyViewClickListener
		/// before the property is assigned.
		/// </summary>
		static void n_SetEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The view wrapper comes from the borrowed this-handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener wrapper does not take ownership, because the reference belongs to the
			// JNI call frame.
			global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The property setter runs virtually, so a subclass override receives the converted
			// listener.
			__this.EmptyViewClickListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getEmptyViewClickListener.
		/// </summary>
		static IntPtr id_getEmptyViewClickListener;
		/// <summary>
		/// EmptyViewClickListener is the property that the EmptyViewClick event writes when its
		/// first handler is added and clears when its last handler is removed.
		/// </summary>
		public virtual global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener EmptyViewClickListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getEmptyViewClickListener' and count(parameter)=0]"
			[Register ("getEmptyViewClickListener", "()Lcom/taltetix/weekview/WeekView$EmptyViewClickListener;", "GetGetEmptyViewClickListenerHandler")]
			get {
				// The getter's id is resolved once with the nested-interface signature.
				if (id_getEmptyViewClickListener == IntPtr.Zero)
					id_getEmptyViewClickListener = JNIEnv.GetMethodID (class_ref, "getEmptyViewClickListener", "()Lcom/taltetix/weekview/WeekView$EmptyViewClickListener;");
				try {
					// The returned local reference is transferred to the wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener> (JNIEnv.CallObjectMethod (Handle, id_getEmptyViewClickListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEmptyViewClickListener", "()Lcom/taltetix/weekview/WeekView$EmptyViewClickListener;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setEmptyViewClickListener' and count(parameter)=1 and parameter[1][@type='com.taltetix.weekview.WeekView.EmptyViewClickListener']]"
			[Register ("setEmptyViewClickListener", "(Lcom/taltetix/weekview/WeekView$EmptyViewClickListener;)V", "GetSetEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_Handler")]
			set {
				// The setter's id is cached separately from the getter's.
				if (id_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_ == IntPtr.Zero)
					id_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_ = JNIEnv.GetMethodID (class_ref, "setEmptyViewClickListener", "(Lcom/taltetix/weekview/WeekView$EmptyViewClickListener;)V");
				try {
					// Passing the listener in a JValue hands Java its handle, and the Java view
					// then keeps its own reference to it.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEmptyViewClickListener", "(Lcom/taltetix/weekview/WeekView$EmptyViewClickListener;)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getEmptyViewLongPressListener caches the delegate for the long-press listener getter.
		/// </summary>
		static Delegate cb_getEmptyViewLongPressListener;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from EmptyViewLongPressListener's Register attribute.
		/// </summary>
		static Delegate GetGetEmptyViewLongPressListenerHandler ()
		{
			if (cb_getEmptyViewLongPressListener == null)
				cb_getEmptyViewLongPressListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEmptyViewLongPressListener);
			return cb_getEmptyViewLongPressListener;
		}

		/// <summary>
		/// The listener is returned to Java as an object handle.
		/// </summary>
		static IntPtr n_GetEmptyViewLongPressListener (IntPtr jnienv, IntPtr native__this)
		{
			// The view wrapper is looked up without taking ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a new local reference from the managed listener for the
			// Java caller.
			return JNIEnv.ToLocalJniHandle (__this.EmptyViewLongPressListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setEmptyViewLongPressListener_... caches the delegate for the long-press listener
		/// setter.
		/// </summary>
		static Delegate cb_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setter's native entry point.
		/// </summary>
		static Delegate GetSetEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_Handler ()
		{
			// Creation happens only the first time, when the field is still null.
			if (cb_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_ == null)
				cb_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_);
			// The cached delegate is returned.
			return cb_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_;
		}

		/// <summary>
		/// native_p0 is the listener handle passed to setEmptyViewLongPressListener.
		/// </summary>
		static void n_SetEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The view is resolved from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is wrapped without ownership because the JNI frame still holds
			// it.
			global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual setter runs, so a subclass override sees the managed listener.
			__this.EmptyViewLongPressListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getEmptyViewLongPressListener.
		/// </summary>
		static IntPtr id_getEmptyViewLongPressListener;
		/// <summary>
		/// EmptyViewLongPressListener is the property that the EmptyViewLongPress event sets to its
		/// implementor and clears to null.
		/// </summary>
		public virtual global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener EmptyViewLongPressListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getEmptyViewLongPressListener' and count(parameter)=0]"
			[Register ("getEmptyViewLongPressListener", "()Lcom/taltetix/weekview/WeekView$EmptyViewLongPressListener;", "GetGetEmptyViewLongPressListenerHandler")]
			get {
				// The id is resolved once with the EmptyViewLongPressListener return signature.
				if (id_getEmptyViewLongPressListener == IntPtr.Zero)
					id_getEmptyViewLongPressListener = JNIEnv.GetMethodID (class_ref, "getEmptyViewLongPressListener", "()Lcom/taltetix/weekview/WeekView$EmptyViewLongPressListener;");
				try {
					// The returned local reference is given to GetObject with TransferLocalRef, so
					// the wrapper releases it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener> (JNIEnv.CallObjectMethod (Handle, id_getEmptyViewLongPressListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEmptyViewLongPressListener", "()Lcom/taltetix/weekview/WeekView$EmptyViewLongPressListener;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setEmptyViewLongPressListener' and count(parameter)=1 and parameter[1][@type='com.taltetix.weekview.WeekView.EmptyViewLongPressListener']]"
			[Register ("setEmptyViewLongPressListener", "(Lcom/taltetix/weekview/WeekView$EmptyViewLongPressListener;)V", "GetSetEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_Handler")]
			set {
				// The setter's id is cached after the first write.
				if (id_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_ == IntPtr.Zero)
					id_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_ = JNIEnv.GetMethodID (class_ref, "setEmptyViewLongPressListener", "(Lcom/taltetix/weekview/WeekView$EmptyViewLongPressListener;)V");
				try {
					// The virtual or nonvirtual call is chosen by GetType() against ThresholdType,
					// as with every other member here.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEmptyViewLongPressListener", "(Lcom/taltetix/weekview/WeekView$EmptyViewLongPressListener;)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getEventClickListener caches the delegate for getEventClickListener.
		/// </summary>
		static Delegate cb_getEventClickListener;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is found by name from EventClickListener's Register attribute.
		/// </summary>
		static Delegate GetGetEventClickListenerHandler ()
		{
			if (cb_getEventClickListener == null)
				cb_getEventClickListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEventClickListener);
			return cb_getEventClickListener;
		}

		/// <summary>
		/// The click listener goes back to Java as a handle. No matching setter entry point exists
		/// for this property in the code here.
		/// </summary>
		static IntPtr n_GetEventClickListener (IntPtr jnienv, IntPtr native__this)
		{
			// The view wrapper is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A fresh local reference for the Java caller is made from the managed listener.
			return JNIEnv.ToLocalJniHandle (__this.EventClickListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getEventClickListener.
		/// </summary>
		static IntPtr id_getEventClickListener;
		/// <summary>
		/// This property has only a getter. Registration goes through SetOnEventClickListener,
		/// which the EventClick event calls.
		/// </summary>
		public virtual global::Com.Taltetix.Weekview.WeekView.IEventClickListener EventClickListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getEventClickListener' and count(parameter)=0]"
			[Register ("getEventClickListener", "()Lcom/taltetix/weekview/WeekView$EventClickListener;", "GetGetEventClickListenerHandler")]
			get {
				// The getter id is resolved on the first read.
				if (id_getEventClickListener == IntPtr.Zero)
					id_getEventClickListener = JNIEnv.GetMethodID (class_ref, "getEventClickListener", "()Lcom/taltetix/weekview/WeekView$EventClickListener;");
				try {
					// The handle returned by Java is converted to IEventClickListener and its
					// local reference is transferred to the wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventClickListener> (JNIEnv.CallObjectMethod (Handle, id_getEventClickListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventClickListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventClickListener", "()Lcom/taltetix/weekview/WeekView$EventClickListener;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getEventLongPressListener caches the delegate for getEventLongPressListener.
		/// </summary>
		static Delegate cb_getEventLongPressListener;
#pragma warning disable 0169
		/// <summary>
		/// This handler getter is named in EventLongPressListener's getter attribute.
		/// </summary>
		static Delegate GetGetEventLongPressListenerHandler ()
		{
			if (cb_getEventLongPressListener == null)
				cb_getEventLongPressListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEventLongPressListener);
			return cb_getEventLongPressListener;
		}

		/// <summary>
		/// The listener is returned to Java as a handle.
		/// </summary>
		static IntPtr n_GetEventLongPressListener (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new local reference is created for the Java caller to receive.
			return JNIEnv.ToLocalJniHandle (__this.EventLongPressListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setEventLongPressListener_... caches the delegate for the event long-press listener
		/// setter.
		/// </summary>
		static Delegate cb_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the native entry point for setEventLongPressListener.
		/// </summary>
		static Delegate GetSetEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_Handler ()
		{
			// The delegate is built on the first call only.
			if (cb_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_ == null)
				cb_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_);
			// The cached delegate is returned.
			return cb_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_;
		}

		/// <summary>
		/// native_p0 is the listener handle from Java, converted below.
		/// </summary>
		static void n_SetEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The view is resolved from the incoming handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is wrapped without ownership, since the caller's frame still owns
			// native_p0.
			global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The assignment goes through the virtual setter.
			__this.EventLongPressListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getEventLongPressListener.
		/// </summary>
		static IntPtr id_getEventLongPressListener;
		/// <summary>
		/// EventLongPressListener is the property used by the EventLongPress event, which sets it
		/// to its implementor and later clears it with null.
		/// </summary>
		public virtual global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener EventLongPressListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getEventLongPressListener' and count(parameter)=0]"
			[Register ("getEventLongPressListener", "()Lcom/taltetix/weekview/WeekView$EventLongPressListener;", "GetGetEventLongPressListenerHandler")]
			get {
				// The getter id is resolved once.
				if (id_getEventLongPressListener == IntPtr.Zero)
					id_getEventLongPressListener = JNIEnv.GetMethodID (class_ref, "getEventLongPressListener", "()Lcom/taltetix/weekview/WeekView$EventLongPressListener;");
				try {
					// The Java result is wrapped as IEventLongPressListener and its local
					// reference transferred.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener> (JNIEnv.CallObjectMethod (Handle, id_getEventLongPressListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventLongPressListener", "()Lcom/taltetix/weekview/WeekView$EventLongPressListener;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setEventLongPressListener' and count(parameter)=1 and parameter[1][@type='com.taltetix.weekview.WeekView.EventLongPressListener']]"
			[Register ("setEventLongPressListener", "(Lcom/taltetix/weekview/WeekView$EventLongPressListener;)V", "GetSetEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_Handler")]
			set {
				// The setter's id is cached after the first write.
				if (id_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_ == IntPtr.Zero)
					id_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_ = JNIEnv.GetMethodID (class_ref, "setEventLongPressListener", "(Lcom/taltetix/weekview/WeekView$EventLongPressListener;)V");
				try {
					// The listener's handle is passed in a JValue on either path.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEventLongPressListener", "(Lcom/taltetix/weekview/WeekView$EventLongPressListener;)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getEventMarginVertical caches the delegate for getEventMarginVertical.
		/// </summary>
		static Delegate cb_getEventMarginVertical;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from EventMarginVertical's getter attribute.
		/// </summary>
		static Delegate GetGetEventMarginVerticalHandler ()
		{
			if (cb_getEventMarginVertical == null)
				cb_getEventMarginVertical = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEventMarginVertical);
			return cb_getEventMarginVertical;
		}

		/// <summary>
		/// The int from the managed property is returned to Java without change.
		/// </summary>
		static int n_GetEventMarginVertical (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read dispatches to any override.
			return __this.EventMarginVertical;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setEventMarginVertical_I caches the one-int setter delegate.
		/// </summary>
		static Delegate cb_setEventMarginVertical_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the native entry point for setEventMarginVertical.
		/// </summary>
		static Delegate GetSetEventMarginVertical_IHandler ()
		{
			if (cb_setEventMarginVertical_I == null)
				cb_setEventMarginVertical_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEventMarginVertical_I);
			return cb_setEventMarginVertical_I;
		}

		/// <summary>
		/// p0 is forwarded as received.
		/// </summary>
		static void n_SetEventMarginVertical_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is found from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter runs for writes that come from Java.
			__this.EventMarginVertical = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getEventMarginVertical.
		/// </summary>
		static IntPtr id_getEventMarginVertical;
		/// <summary>
		/// EventMarginVertical passes an int through getEventMarginVertical and
		/// setEventMarginVertical with no managed check.
		/// </summary>
		public virtual int EventMarginVertical {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getEventMarginVertical' and count(parameter)=0]"
			[Register ("getEventMarginVertical", "()I", "GetGetEventMarginVerticalHandler")]
			get {
				// The id is resolved on first use.
				if (id_getEventMarginVertical == IntPtr.Zero)
					id_getEventMarginVertical = JNIEnv.GetMethodID (class_ref, "getEventMarginVertical", "()I");
				try {
					// A subclass takes the nonvirtual call on ThresholdClass, with the id fetched
					// anew on every read.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getEventMarginVertical);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventMarginVertical", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setEventMarginVertical' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setEventMarginVertical", "(I)V", "GetSetEventMarginVertical_IHandler")]
			set {
				// The setter's id is cached separately.
				if (id_setEventMarginVertical_I == IntPtr.Zero)
					id_setEventMarginVertical_I = JNIEnv.GetMethodID (class_ref, "setEventMarginVertical", "(I)V");
				try {
					// The int is wrapped in a JValue for the JNI call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEventMarginVertical_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEventMarginVertical", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getEventPadding caches the delegate for getEventPadding.
		/// </summary>
		static Delegate cb_getEventPadding;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in EventPadding's getter attribute.
		/// </summary>
		static Delegate GetGetEventPaddingHandler ()
		{
			if (cb_getEventPadding == null)
				cb_getEventPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEventPadding);
			return cb_getEventPadding;
		}

		/// <summary>
		/// The int from the managed EventPadding is handed back to Java unchanged.
		/// </summary>
		static int n_GetEventPadding (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property lets an override decide the value.
			return __this.EventPadding;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setEventPadding_I caches the setter delegate for one int.
		/// </summary>
		static Delegate cb_setEventPadding_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setter's native entry point.
		/// </summary>
		static Delegate GetSetEventPadding_IHandler ()
		{
			if (cb_setEventPadding_I == null)
				cb_setEventPadding_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEventPadding_I);
			return cb_setEventPadding_I;
		}

		/// <summary>
		/// p0 is the int Java passed, forwarded as is.
		/// </summary>
		static void n_SetEventPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is found from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the value from Java.
			__this.EventPadding = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getEventPadding.
		/// </summary>
		static IntPtr id_getEventPadding;
		/// <summary>
		/// EventPadding exchanges an int with Java in both directions, and no value is cached on
		/// the managed side.
		/// </summary>
		public virtual int EventPadding {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getEventPadding' and count(parameter)=0]"
			[Register ("getEventPadding", "()I", "GetGetEventPaddingHandler")]
			get {
				// The id is resolved on the first read.
				if (id_getEventPadding == IntPtr.Zero)
					id_getEventPadding = JNIEnv.GetMethodID (class_ref, "getEventPadding", "()I");
				try {
					// The exact WeekView calls virtually, and a subclass calls the WeekView
					// implementation nonvirtually.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getEventPadding);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventPadding", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setEventPadding' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setEventPadding", "(I)V", "GetSetEventPadding_IHandler")]
			set {
				// The setter's id is resolved on the first write.
				if (id_setEventPadding_I == IntPtr.Zero)
					id_setEventPadding_I = JNIEnv.GetMethodID (class_ref, "setEventPadding", "(I)V");
				try {
					// The subclass branch fetches the setter id for ThresholdClass on every write.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEventPadding_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEventPadding", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getEventTextColor caches the delegate for getEventTextColor.
		/// </summary>
		static Delegate cb_getEventTextColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is found through EventTextColor's Register attribute.
		/// </summary>
		static Delegate GetGetEventTextColorHandler ()
		{
			if (cb_getEventTextColor == null)
				cb_getEventTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEventTextColor);
			return cb_getEventTextColor;
		}

		/// <summary>
		/// The managed property's int is returned to Java directly.
		/// </summary>
		static int n_GetEventTextColor (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The read dispatches to the most derived getter.
			return __this.EventTextColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setEventTextColor_I caches the one-int setter delegate.
		/// </summary>
		static Delegate cb_setEventTextColor_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setEventTextColor entry point.
		/// </summary>
		static Delegate GetSetEventTextColor_IHandler ()
		{
			if (cb_setEventTextColor_I == null)
				cb_setEventTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEventTextColor_I);
			return cb_setEventTextColor_I;
		}

		/// <summary>
		/// p0 is forwarded without conversion.
		/// </summary>
		static void n_SetEventTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is resolved from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter sees the value written from Java.
			__this.EventTextColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getEventTextColor.
		/// </summary>
		static IntPtr id_getEventTextColor;
		/// <summary>
		/// EventTextColor is an int passed straight through to getEventTextColor and
		/// setEventTextColor.
		/// </summary>
		public virtual int EventTextColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getEventTextColor' and count(parameter)=0]"
			[Register ("getEventTextColor", "()I", "GetGetEventTextColorHandler")]
			get {
				// The getter id is resolved once.
				if (id_getEventTextColor == IntPtr.Zero)
					id_getEventTextColor = JNIEnv.GetMethodID (class_ref, "getEventTextColor", "()I");
				try {
					// The usual split applies: CallIntMethod for the exact type, and
					// CallNonvirtualIntMethod on ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getEventTextColor);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventTextColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setEventTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setEventTextColor", "(I)V", "GetSetEventTextColor_IHandler")]
			set {
				// The setter id is cached after the first write.
				if (id_setEventTextColor_I == IntPtr.Zero)
					id_setEventTextColor_I = JNIEnv.GetMethodID (class_ref, "setEventTextColor", "(I)V");
				try {
					// JValue wraps the int for either JNI call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEventTextColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEventTextColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getEventTextSize caches the delegate for getEventTextSize.
		/// </summary>
		static Delegate cb_getEventTextSize;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from EventTextSize's getter attribute.
		/// </summary>
		static Delegate GetGetEventTextSizeHandler ()
		{
			if (cb_getEventTextSize == null)
				cb_getEventTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEventTextSize);
			return cb_getEventTextSize;
		}

		/// <summary>
		/// The int comes from the managed property and goes back to Java unchanged.
		/// </summary>
		static int n_GetEventTextSize (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without taking ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read lets a subclass supply the value.
			return __this.EventTextSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setEventTextSize_I caches the setter delegate.
		/// </summary>
		static Delegate cb_setEventTextSize_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setEventTextSize native entry point.
		/// </summary>
		static Delegate GetSetEventTextSize_IHandler ()
		{
			if (cb_setEventTextSize_I == null)
				cb_setEventTextSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEventTextSize_I);
			return cb_setEventTextSize_I;
		}

		/// <summary>
		/// The int from Java is passed to the managed setter as received.
		/// </summary>
		static void n_SetEventTextSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is found from the incoming handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter runs for the write.
			__this.EventTextSize = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getEventTextSize.
		/// </summary>
		static IntPtr id_getEventTextSize;
		/// <summary>
		/// EventTextSize is an int in both directions. The managed side neither converts nor checks
		/// it.
		/// </summary>
		public virtual int EventTextSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getEventTextSize' and count(parameter)=0]"
			[Register ("getEventTextSize", "()I", "GetGetEventTextSizeHandler")]
			get {
				// The id is resolved on the first read.
				if (id_getEventTextSize == IntPtr.Zero)
					id_getEventTextSize = JNIEnv.GetMethodID (class_ref, "getEventTextSize", "()I");
				try {
					// A subclass reads through the WeekView implementation nonvirtually, looking
					// the id up again each time.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getEventTextSize);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventTextSize", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setEventTextSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setEventTextSize", "(I)V", "GetSetEventTextSize_IHandler")]
			set {
				// The setter id is resolved on the first write.
				if (id_setEventTextSize_I == IntPtr.Zero)
					id_setEventTextSize_I = JNIEnv.GetMethodID (class_ref, "setEventTextSize", "(I)V");
				try {
					// The value goes to Java in a JValue.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEventTextSize_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEventTextSize", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getFirstDayOfWeek caches the delegate for getFirstDayOfWeek.
		/// </summary>
		static Delegate cb_getFirstDayOfWeek;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in FirstDayOfWeek's getter attribute.
		/// </summary>
		static Delegate GetGetFirstDayOfWeekHandler ()
		{
			if (cb_getFirstDayOfWeek == null)
				cb_getFirstDayOfWeek = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstDayOfWeek);
			return cb_getFirstDayOfWeek;
		}

		/// <summary>
		/// The int from the managed property is returned as is, so whatever numbering the override
		/// uses reaches Java unchanged.
		/// </summary>
		static int n_GetFirstDayOfWeek (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read dispatches to any override.
			return __this.FirstDayOfWeek;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setFirstDayOfWeek_I caches the one-int setter delegate.
		/// </summary>
		static Delegate cb_setFirstDayOfWeek_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setFirstDayOfWeek entry point.
		/// </summary>
		static Delegate GetSetFirstDayOfWeek_IHandler ()
		{
			if (cb_setFirstDayOfWeek_I == null)
				cb_setFirstDayOfWeek_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFirstDayOfWeek_I);
			return cb_setFirstDayOfWeek_I;
		}

		/// <summary>
		/// p0 is forwarded unchanged.
		/// </summary>
		static void n_SetFirstDayOfWeek_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is resolved from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the int from Java.
			__this.FirstDayOfWeek = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getFirstDayOfWeek.
		/// </summary>
		static IntPtr id_getFirstDayOfWeek;
		/// <summary>
		/// FirstDayOfWeek passes an int through both ways. No mapping to a managed day-of-week type
		/// is done here.
		/// </summary>
		public virtual int FirstDayOfWeek {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getFirstDayOfWeek' and count(parameter)=0]"
			[Register ("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler")]
			get {
				// The id is resolved on first use.
				if (id_getFirstDayOfWeek == IntPtr.Zero)
					id_getFirstDayOfWeek = JNIEnv.GetMethodID (class_ref, "getFirstDayOfWeek", "()I");
				try {
					// The exact type calls virtually, and subclasses call nonvirtually on
					// ThresholdClass.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getFirstDayOfWeek);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstDayOfWeek", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setFirstDayOfWeek' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFirstDayOfWeek", "(I)V", "GetSetFirstDayOfWeek_IHandler")]
			set {
				// The setter id is cached separately.
				if (id_setFirstDayOfWeek_I == IntPtr.Zero)
					id_setFirstDayOfWeek_I = JNIEnv.GetMethodID (class_ref, "setFirstDayOfWeek", "(I)V");
				try {
					// JValue wraps the int for the JNI call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFirstDayOfWeek_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFirstDayOfWeek", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getFirstVisibleDay caches the delegate for getFirstVisibleDay, which returns an
		/// object.
		/// </summary>
		static Delegate cb_getFirstVisibleDay;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from FirstVisibleDay's getter attribute.
		/// </summary>
		static Delegate GetGetFirstVisibleDayHandler ()
		{
			if (cb_getFirstVisibleDay == null)
				cb_getFirstVisibleDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFirstVisibleDay);
			return cb_getFirstVisibleDay;
		}

		/// <summary>
		/// The Calendar is returned to Java as a handle. FirstVisibleDay has no setter, so no
		/// matching set entry point exists.
		/// </summary>
		static IntPtr n_GetFirstVisibleDay (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new local reference is made from the managed Calendar for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.FirstVisibleDay);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getFirstVisibleDay.
		/// </summary>
		static IntPtr id_getFirstVisibleDay;
		/// <summary>
		/// Each read asks Java for the current first visible day and wraps the returned Calendar.
		/// It is not a cached value.
		/// </summary>
		public virtual global::Java.Util.Calendar FirstVisibleDay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getFirstVisibleDay' and count(parameter)=0]"
			[Register ("getFirstVisibleDay", "()Ljava/util/Calendar;", "GetGetFirstVisibleDayHandler")]
			get {
				// The id is resolved once with the Calendar return signature.
				if (id_getFirstVisibleDay == IntPtr.Zero)
					id_getFirstVisibleDay = JNIEnv.GetMethodID (class_ref, "getFirstVisibleDay", "()Ljava/util/Calendar;");
				try {
					// The Calendar's local reference is handed to the wrapper, which releases it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod (Handle, id_getFirstVisibleDay), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstVisibleDay", "()Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getFirstVisibleHour caches the delegate for getFirstVisibleHour, typed to return a
		/// double.
		/// </summary>
		static Delegate cb_getFirstVisibleHour;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in FirstVisibleHour's getter attribute.
		/// </summary>
		static Delegate GetGetFirstVisibleHourHandler ()
		{
			if (cb_getFirstVisibleHour == null)
				cb_getFirstVisibleHour = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetFirstVisibleHour);
			return cb_getFirstVisibleHour;
		}

		/// <summary>
		/// The double from the managed property is returned unchanged. For example, 9.5 stays 9.5.
		/// </summary>
		static double n_GetFirstVisibleHour (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read dispatches to any override.
			return __this.FirstVisibleHour;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getFirstVisibleHour.
		/// </summary>
		static IntPtr id_getFirstVisibleHour;
		/// <summary>
		/// The hour comes back as a double, so fractions of an hour pass through unchanged.
		/// </summary>
		public virtual double FirstVisibleHour {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getFirstVisibleHour' and count(parameter)=0]"
			[Register ("getFirstVisibleHour", "()D", "GetGetFirstVisibleHourHandler")]
			get {
				// The id is resolved with the ()D signature on the first read.
				if (id_getFirstVisibleHour == IntPtr.Zero)
					id_getFirstVisibleHour = JNIEnv.GetMethodID (class_ref, "getFirstVisibleHour", "()D");
				try {
					// CallDoubleMethod is used because the signature's return type is D, which is
					// a double.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallDoubleMethod  (Handle, id_getFirstVisibleHour);
					else
					  return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstVisibleHour", "()D"));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getHeaderColumnBackgroundColor caches the delegate for
		/// getHeaderColumnBackgroundColor.
		/// </summary>
		static Delegate cb_getHeaderColumnBackgroundColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from HeaderColumnBackgroundColor's getter attribute.
		/// </summary>
		static Delegate GetGetHeaderColumnBackgroundColorHandler ()
		{
			if (cb_getHeaderColumnBackgroundColor == null)
				cb_getHeaderColumnBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeaderColumnBackgroundColor);
			return cb_getHeaderColumnBackgroundColor;
		}

		/// <summary>
		/// The int from the managed property is handed back to Java unchanged.
		/// </summary>
		static int n_GetHeaderColumnBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read lets an override supply the value.
			return __this.HeaderColumnBackgroundColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setHeaderColumnBackgroundColor_I caches the one-int setter delegate.
		/// </summary>
		static Delegate cb_setHeaderColumnBackgroundColor_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setter's native entry point.
		/// </summary>
		static Delegate GetSetHeaderColumnBackgroundColor_IHandler ()
		{
			if (cb_setHeaderColumnBackgroundColor_I == null)
				cb_setHeaderColumnBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHeaderColumnBackgroundColor_I);
			return cb_setHeaderColumnBackgroundColor_I;
		}

		/// <summary>
		/// p0 is forwarded as received.
		/// </summary>
		static void n_SetHeaderColumnBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is found from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the int from Java.
			__this.HeaderColumnBackgroundColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getHeaderColumnBackgroundColor.
		/// </summary>
		static IntPtr id_getHeaderColumnBackgroundColor;
		/// <summary>
		/// HeaderColumnBackgroundColor is an int passed straight through both accessors.
		/// </summary>
		public virtual int HeaderColumnBackgroundColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHeaderColumnBackgroundColor' and count(parameter)=0]"
			[Register ("getHeaderColumnBackgroundColor", "()I", "GetGetHeaderColumnBackgroundColorHandler")]
			get {
				// The id is resolved on the first read.
				if (id_getHeaderColumnBackgroundColor == IntPtr.Zero)
					id_getHeaderColumnBackgroundColor = JNIEnv.GetMethodID (class_ref, "getHeaderColumnBackgroundColor", "()I");
				try {
					// The usual split between the virtual and nonvirtual paths applies.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getHeaderColumnBackgroundColor);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeaderColumnBackgroundColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setHeaderColumnBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHeaderColumnBackgroundColor", "(I)V", "GetSetHeaderColumnBackgroundColor_IHandler")]
			set {
				// The setter id is cached after the first write.
				if (id_setHeaderColumnBackgroundColor_I == IntPtr.Zero)
					id_setHeaderColumnBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setHeaderColumnBackgroundColor", "(I)V");
				try {
					// The int is wrapped in a JValue for either path.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHeaderColumnBackgroundColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeaderColumnBackgroundColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getHeaderColumnPadding caches the delegate for getHeaderColumnPadding.
		/// </summary>
		static Delegate cb_getHeaderColumnPadding;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is found through HeaderColumnPadding's Register attribute.
		/// </summary>
		static Delegate GetGetHeaderColumnPaddingHandler ()
		{
			if (cb_getHeaderColumnPadding == null)
				cb_getHeaderColumnPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeaderColumnPadding);
			return cb_getHeaderColumnPadding;
		}

		/// <summary>
		/// The managed int is returned to Java without conversion.
		/// </summary>
		static int n_GetHeaderColumnPadding (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The read dispatches virtually.
			return __this.HeaderColumnPadding;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setHeaderColumnPadding_I caches the setter delegate.
		/// </summary>
		static Delegate cb_setHeaderColumnPadding_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setHeaderColumnPadding entry point.
		/// </summary>
		static Delegate GetSetHeaderColumnPadding_IHandler ()
		{
			if (cb_setHeaderColumnPadding_I == null)
				cb_setHeaderColumnPadding_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHeaderColumnPadding_I);
			return cb_setHeaderColumnPadding_I;
		}

		/// <summary>
		/// The int from Java is forwarded unchanged.
		/// </summary>
		static void n_SetHeaderColumnPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is resolved from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the write.
			__this.HeaderColumnPadding = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getHeaderColumnPadding.
		/// </summary>
		static IntPtr id_getHeaderColumnPadding;
		/// <summary>
		/// HeaderColumnPadding exchanges an int with Java, and nothing is cached on the managed
		/// side.
		/// </summary>
		public virtual int HeaderColumnPadding {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHeaderColumnPadding' and count(parameter)=0]"
			[Register ("getHeaderColumnPadding", "()I", "GetGetHeaderColumnPaddingHandler")]
			get {
				// The id is resolved once.
				if (id_getHeaderColumnPadding == IntPtr.Zero)
					id_getHeaderColumnPadding = JNIEnv.GetMethodID (class_ref, "getHeaderColumnPadding", "()I");
				try {
					// A subclass calls the WeekView getter nonvirtually, with the method id looked
					// up again each time.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getHeaderColumnPadding);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeaderColumnPadding", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setHeaderColumnPadding' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHeaderColumnPadding", "(I)V", "GetSetHeaderColumnPadding_IHandler")]
			set {
				// The setter id is resolved on the first write.
				if (id_setHeaderColumnPadding_I == IntPtr.Zero)
					id_setHeaderColumnPadding_I = JNIEnv.GetMethodID (class_ref, "setHeaderColumnPadding", "(I)V");
				try {
					// JValue wraps the int for the JNI call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHeaderColumnPadding_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeaderColumnPadding", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getHeaderColumnTextColor caches the delegate for getHeaderColumnTextColor.
		/// </summary>
		static Delegate cb_getHeaderColumnTextColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in HeaderColumnTextColor's getter attribute.
		/// </summary>
		static Delegate GetGetHeaderColumnTextColorHandler ()
		{
			if (cb_getHeaderColumnTextColor == null)
				cb_getHeaderColumnTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeaderColumnTextColor);
			return cb_getHeaderColumnTextColor;
		}

		/// <summary>
		/// The int from the managed property goes back to Java as is.
		/// </summary>
		static int n_GetHeaderColumnTextColor (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read picks the most derived getter.
			return __this.HeaderColumnTextColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setHeaderColumnTextColor_I caches the one-int setter delegate.
		/// </summary>
		static Delegate cb_setHeaderColumnTextColor_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setter's native entry point.
		/// </summary>
		static Delegate GetSetHeaderColumnTextColor_IHandler ()
		{
			if (cb_setHeaderColumnTextColor_I == null)
				cb_setHeaderColumnTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHeaderColumnTextColor_I);
			return cb_setHeaderColumnTextColor_I;
		}

		/// <summary>
		/// p0 is forwarded unchanged.
		/// </summary>
		static void n_SetHeaderColumnTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is found from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the int.
			__this.HeaderColumnTextColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getHeaderColumnTextColor.
		/// </summary>
		static IntPtr id_getHeaderColumnTextColor;
		/// <summary>
		/// HeaderColumnTextColor passes an int through to Java in both directions.
		/// </summary>
		public virtual int HeaderColumnTextColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHeaderColumnTextColor' and count(parameter)=0]"
			[Register ("getHeaderColumnTextColor", "()I", "GetGetHeaderColumnTextColorHandler")]
			get {
				// The id is resolved on first use.
				if (id_getHeaderColumnTextColor == IntPtr.Zero)
					id_getHeaderColumnTextColor = JNIEnv.GetMethodID (class_ref, "getHeaderColumnTextColor", "()I");
				try {
					// This is the same virtual and nonvirtual split as the other int properties.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getHeaderColumnTextColor);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeaderColumnTextColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setHeaderColumnTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHeaderColumnTextColor", "(I)V", "GetSetHeaderColumnTextColor_IHandler")]
			set {
				// The setter id is cached separately.
				if (id_setHeaderColumnTextColor_I == IntPtr.Zero)
					id_setHeaderColumnTextColor_I = JNIEnv.GetMethodID (class_ref, "setHeaderColumnTextColor", "(I)V");
				try {
					// The int goes to Java in a JValue.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHeaderColumnTextColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeaderColumnTextColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getHeaderRowBackgroundColor caches the delegate for getHeaderRowBackgroundColor.
		/// </summary>
		static Delegate cb_getHeaderRowBackgroundColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from HeaderRowBackgroundColor's getter attribute.
		/// </summary>
		static Delegate GetGetHeaderRowBackgroundColorHandler ()
		{
			if (cb_getHeaderRowBackgroundColor == null)
				cb_getHeaderRowBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeaderRowBackgroundColor);
			return cb_getHeaderRowBackgroundColor;
		}

		/// <summary>
		/// The managed int is returned unchanged.
		/// </summary>
		static int n_GetHeaderRowBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read dispatches to any override.
			return __this.HeaderRowBackgroundColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setHeaderRowBackgroundColor_I caches the setter delegate.
		/// </summary>
		static Delegate cb_setHeaderRowBackgroundColor_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setHeaderRowBackgroundColor entry point.
		/// </summary>
		static Delegate GetSetHeaderRowBackgroundColor_IHandler ()
		{
			if (cb_setHeaderRowBackgroundColor_I == null)
				cb_setHeaderRowBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHeaderRowBackgroundColor_I);
			return cb_setHeaderRowBackgroundColor_I;
		}

		/// <summary>
		/// p0 is forwarded as received.
		/// </summary>
		static void n_SetHeaderRowBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is resolved from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the write.
			__this.HeaderRowBackgroundColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getHeaderRowBackgroundColor.
		/// </summary>
		static IntPtr id_getHeaderRowBackgroundColor;
		/// <summary>
		/// HeaderRowBackgroundColor is an int exchanged with Java, with no managed copy.
		/// </summary>
		public virtual int HeaderRowBackgroundColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHeaderRowBackgroundColor' and count(parameter)=0]"
			[Register ("getHeaderRowBackgroundColor", "()I", "GetGetHeaderRowBackgroundColorHandler")]
			get {
				// The id is resolved on the first read.
				if (id_getHeaderRowBackgroundColor == IntPtr.Zero)
					id_getHeaderRowBackgroundColor = JNIEnv.GetMethodID (class_ref, "getHeaderRowBackgroundColor", "()I");
				try {
					// A subclass reads through ThresholdClass nonvirtually.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getHeaderRowBackgroundColor);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeaderRowBackgroundColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setHeaderRowBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHeaderRowBackgroundColor", "(I)V", "GetSetHeaderRowBackgroundColor_IHandler")]
			set {
				// The setter id is resolved on the first write.
				if (id_setHeaderRowBackgroundColor_I == IntPtr.Zero)
					id_setHeaderRowBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setHeaderRowBackgroundColor", "(I)V");
				try {
					// JValue wraps the int for either JNI call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHeaderRowBackgroundColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeaderRowBackgroundColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getHeaderRowPadding caches the delegate for getHeaderRowPadding.
		/// </summary>
		static Delegate cb_getHeaderRowPadding;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in HeaderRowPadding's getter attribute.
		/// </summary>
		static Delegate GetGetHeaderRowPaddingHandler ()
		{
			if (cb_getHeaderRowPadding == null)
				cb_getHeaderRowPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeaderRowPadding);
			return cb_getHeaderRowPadding;
		}

		/// <summary>
		/// The int from the managed property is returned without change.
		/// </summary>
		static int n_GetHeaderRowPadding (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The read dispatches virtually.
			return __this.HeaderRowPadding;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setHeaderRowPadding_I caches the one-int setter delegate.
		/// </summary>
		static Delegate cb_setHeaderRowPadding_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setHeaderRowPadding entry point.
		/// </summary>
		static Delegate GetSetHeaderRowPadding_IHandler ()
		{
			if (cb_setHeaderRowPadding_I == null)
				cb_setHeaderRowPadding_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHeaderRowPadding_I);
			return cb_setHeaderRowPadding_I;
		}

		/// <summary>
		/// p0 is forwarded unchanged.
		/// </summary>
		static void n_SetHeaderRowPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is found from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the int from Java.
			__this.HeaderRowPadding = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getHeaderRowPadding.
		/// </summary>
		static IntPtr id_getHeaderRowPadding;
		/// <summary>
		/// HeaderRowPadding passes an int straight through both accessors.
		/// </summary>
		public virtual int HeaderRowPadding {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHeaderRowPadding' and count(parameter)=0]"
			[Register ("getHeaderRowPadding", "()I", "GetGetHeaderRowPaddingHandler")]
			get {
				// The id is resolved once.
				if (id_getHeaderRowPadding == IntPtr.Zero)
					id_getHeaderRowPadding = JNIEnv.GetMethodID (class_ref, "getHeaderRowPadding", "()I");
				try {
					// The exact type calls virtually, and subclasses call nonvirtually.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getHeaderRowPadding);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeaderRowPadding", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setHeaderRowPadding' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHeaderRowPadding", "(I)V", "GetSetHeaderRowPadding_IHandler")]
			set {
				// The setter id is cached after the first write.
				if (id_setHeaderRowPadding_I == IntPtr.Zero)
					id_setHeaderRowPadding_I = JNIEnv.GetMethodID (class_ref, "setHeaderRowPadding", "(I)V");
				try {
					// The int is wrapped in a JValue.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHeaderRowPadding_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeaderRowPadding", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getHourHeight caches the delegate for getHourHeight.
		/// </summary>
		static Delegate cb_getHourHeight;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from HourHeight's getter attribute.
		/// </summary>
		static Delegate GetGetHourHeightHandler ()
		{
			if (cb_getHourHeight == null)
				cb_getHourHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHourHeight);
			return cb_getHourHeight;
		}

		/// <summary>
		/// The managed int is returned to Java as is.
		/// </summary>
		static int n_GetHourHeight (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read lets a subclass supply the value.
			return __this.HourHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setHourHeight_I caches the setter delegate.
		/// </summary>
		static Delegate cb_setHourHeight_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setHourHeight entry point.
		/// </summary>
		static Delegate GetSetHourHeight_IHandler ()
		{
			if (cb_setHourHeight_I == null)
				cb_setHourHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHourHeight_I);
			return cb_setHourHeight_I;
		}

		/// <summary>
		/// p0 is forwarded as received.
		/// </summary>
		static void n_SetHourHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is resolved from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter runs for writes from Java.
			__this.HourHeight = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getHourHeight.
		/// </summary>
		static IntPtr id_getHourHeight;
		/// <summary>
		/// HourHeight is an int passed through to getHourHeight and setHourHeight, and the managed
		/// side does not clamp it.
		/// </summary>
		public virtual int HourHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHourHeight' and count(parameter)=0]"
			[Register ("getHourHeight", "()I", "GetGetHourHeightHandler")]
			get {
				// The id is resolved on the first read.
				if (id_getHourHeight == IntPtr.Zero)
					id_getHourHeight = JNIEnv.GetMethodID (class_ref, "getHourHeight", "()I");
				try {
					// The usual split between the virtual and nonvirtual paths applies.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getHourHeight);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHourHeight", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setHourHeight' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHourHeight", "(I)V", "GetSetHourHeight_IHandler")]
			set {
				// The setter id is cached separately.
				if (id_setHourHeight_I == IntPtr.Zero)
					id_setHourHeight_I = JNIEnv.GetMethodID (class_ref, "setHourHeight", "(I)V");
				try {
					// JValue wraps the int for the JNI call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHourHeight_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHourHeight", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getHourSeparatorColor caches the delegate for getHourSeparatorColor.
		/// </summary>
		static Delegate cb_getHourSeparatorColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in HourSeparatorColor's getter attribute.
		/// </summary>
		static Delegate GetGetHourSeparatorColorHandler ()
		{
			if (cb_getHourSeparatorColor == null)
				cb_getHourSeparatorColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHourSeparatorColor);
			return cb_getHourSeparatorColor;
		}

		/// <summary>
		/// The managed int is returned unchanged.
		/// </summary>
		static int n_GetHourSeparatorColor (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The read dispatches virtually.
			return __this.HourSeparatorColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setHourSeparatorColor_I caches the one-int setter delegate.
		/// </summary>
		static Delegate cb_setHourSeparatorColor_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setter's native entry point.
		/// </summary>
		static Delegate GetSetHourSeparatorColor_IHandler ()
		{
			if (cb_setHourSeparatorColor_I == null)
				cb_setHourSeparatorColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHourSeparatorColor_I);
			return cb_setHourSeparatorColor_I;
		}

		/// <summary>
		/// p0 is forwarded unchanged.
		/// </summary>
		static void n_SetHourSeparatorColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is found from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the write.
			__this.HourSeparatorColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getHourSeparatorColor.
		/// </summary>
		static IntPtr id_getHourSeparatorColor;
		/// <summary>
		/// HourSeparatorColor exchanges an int with Java in both directions.
		/// </summary>
		public virtual int HourSeparatorColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHourSeparatorColor' and count(parameter)=0]"
			[Register ("getHourSeparatorColor", "()I", "GetGetHourSeparatorColorHandler")]
			get {
				// The id is resolved on first use.
				if (id_getHourSeparatorColor == IntPtr.Zero)
					id_getHourSeparatorColor = JNIEnv.GetMethodID (class_ref, "getHourSeparatorColor", "()I");
				try {
					// A subclass reads the WeekView implementation nonvirtually.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getHourSeparatorColor);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHourSeparatorColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setHourSeparatorColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHourSeparatorColor", "(I)V", "GetSetHourSeparatorColor_IHandler")]
			set {
				// The setter id is resolved on the first write.
				if (id_setHourSeparatorColor_I == IntPtr.Zero)
					id_setHourSeparatorColor_I = JNIEnv.GetMethodID (class_ref, "setHourSeparatorColor", "(I)V");
				try {
					// The int goes to Java in a JValue.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHourSeparatorColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHourSeparatorColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getHourSeparatorHeight caches the delegate for getHourSeparatorHeight.
		/// </summary>
		static Delegate cb_getHourSeparatorHeight;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from HourSeparatorHeight's getter attribute.
		/// </summary>
		static Delegate GetGetHourSeparatorHeightHandler ()
		{
			if (cb_getHourSeparatorHeight == null)
				cb_getHourSeparatorHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHourSeparatorHeight);
			return cb_getHourSeparatorHeight;
		}

		/// <summary>
		/// The int from the managed property is returned unchanged.
		/// </summary>
		static int n_GetHourSeparatorHeight (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read dispatches to any override.
			return __this.HourSeparatorHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setHourSeparatorHeight_I caches the setter delegate.
		/// </summary>
		static Delegate cb_setHourSeparatorHeight_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setHourSeparatorHeight entry point.
		/// </summary>
		static Delegate GetSetHourSeparatorHeight_IHandler ()
		{
			if (cb_setHourSeparatorHeight_I == null)
				cb_setHourSeparatorHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHourSeparatorHeight_I);
			return cb_setHourSeparatorHeight_I;
		}

		/// <summary>
		/// p0 is forwarded as received.
		/// </summary>
		static void n_SetHourSeparatorHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is resolved from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the int.
			__this.HourSeparatorHeight = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getHourSeparatorHeight.
		/// </summary>
		static IntPtr id_getHourSeparatorHeight;
		/// <summary>
		/// HourSeparatorHeight is an int passed through both accessors unchanged.
		/// </summary>
		public virtual int HourSeparatorHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHourSeparatorHeight' and count(parameter)=0]"
			[Register ("getHourSeparatorHeight", "()I", "GetGetHourSeparatorHeightHandler")]
			get {
				// The id is resolved once.
				if (id_getHourSeparatorHeight == IntPtr.Zero)
					id_getHourSeparatorHeight = JNIEnv.GetMethodID (class_ref, "getHourSeparatorHeight", "()I");
				try {
					// The same virtual and nonvirtual split applies.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getHourSeparatorHeight);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHourSeparatorHeight", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setHourSeparatorHeight' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHourSeparatorHeight", "(I)V", "GetSetHourSeparatorHeight_IHandler")]
			set {
				// The setter id is cached after the first write.
				if (id_setHourSeparatorHeight_I == IntPtr.Zero)
					id_setHourSeparatorHeight_I = JNIEnv.GetMethodID (class_ref, "setHourSeparatorHeight", "(I)V");
				try {
					// JValue wraps the int.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHourSeparatorHeight_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHourSeparatorHeight", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getLastVisibleDay caches the delegate for getLastVisibleDay.
		/// </summary>
		static Delegate cb_getLastVisibleDay;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in LastVisibleDay's getter attribute.
		/// </summary>
		static Delegate GetGetLastVisibleDayHandler ()
		{
			if (cb_getLastVisibleDay == null)
				cb_getLastVisibleDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastVisibleDay);
			return cb_getLastVisibleDay;
		}

		/// <summary>
		/// The Calendar goes back to Java as a handle. LastVisibleDay is read-only, so no setter
		/// entry point exists for it.
		/// </summary>
		static IntPtr n_GetLastVisibleDay (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A fresh local reference is made from the managed Calendar for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.LastVisibleDay);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getLastVisibleDay.
		/// </summary>
		static IntPtr id_getLastVisibleDay;
		/// <summary>
		/// Each read fetches the current last visible day from Java and wraps the returned
		/// Calendar.
		/// </summary>
		public virtual global::Java.Util.Calendar LastVisibleDay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getLastVisibleDay' and count(parameter)=0]"
			[Register ("getLastVisibleDay", "()Ljava/util/Calendar;", "GetGetLastVisibleDayHandler")]
			get {
				// The id is resolved once with the Calendar return signature.
				if (id_getLastVisibleDay == IntPtr.Zero)
					id_getLastVisibleDay = JNIEnv.GetMethodID (class_ref, "getLastVisibleDay", "()Ljava/util/Calendar;");
				try {
					// The returned Calendar's local reference is transferred to the wrapper that
					// GetObject returns.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod (Handle, id_getLastVisibleDay), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastVisibleDay", "()Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getMonthChangeListener caches the delegate for getMonthChangeListener.
		/// </summary>
		static Delegate cb_getMonthChangeListener;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from MonthChangeListener's getter attribute.
		/// </summary>
		static Delegate GetGetMonthChangeListenerHandler ()
		{
			if (cb_getMonthChangeListener == null)
				cb_getMonthChangeListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonthChangeListener);
			return cb_getMonthChangeListener;
		}

		/// <summary>
		/// The listener goes back to Java as an object handle.
		/// </summary>
		static IntPtr n_GetMonthChangeListener (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The month listener is returned as a new local reference that the Java caller owns.
			return JNIEnv.ToLocalJniHandle (__this.MonthChangeListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setMonthChangeListener_... caches the delegate for the month-change listener setter.
		/// </summary>
		static Delegate cb_setMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setMonthChangeListener entry point.
		/// </summary>
		static Delegate GetSetMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_Handler ()
		{
			// The delegate is built only the first time, when the field is still null.
			if (cb_setMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_ == null)
				cb_setMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_);
			// The cached delegate is returned.
			return cb_setMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_;
		}

		/// <summary>
		/// native_p0 is the listener handle passed by Java.
		/// </summary>
		static void n_SetMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The view is resolved from the incoming handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is wrapped without ownership, since the JNI frame still holds
			// it.
			global::Com.Taltetix.Weekview.WeekView.IMonthChangeListener p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IMonthChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the converted listener.
			__this.MonthChangeListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getMonthChangeListener.
		/// </summary>
		static IntPtr id_getMonthChangeListener;
		/// <summary>
		/// MonthChangeListener is the property that the MonthChange delegate property writes once,
		/// when it first creates its implementor.
		/// </summary>
		public virtual global::Com.Taltetix.Weekview.WeekView.IMonthChangeListener MonthChangeListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getMonthChangeListener' and count(parameter)=0]"
			[Register ("getMonthChangeListener", "()Lcom/taltetix/weekview/WeekView$MonthChangeListener;", "GetGetMonthChangeListenerHandler")]
			get {
				// The id is resolved once with the listener return signature.
				if (id_getMonthChangeListener == IntPtr.Zero)
					id_getMonthChangeListener = JNIEnv.GetMethodID (class_ref, "getMonthChangeListener", "()Lcom/taltetix/weekview/WeekView$MonthChangeListener;");
				try {
					// The returned handle is wrapped as IMonthChangeListener with its local
					// reference transferred.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IMonthChangeListener> (JNIEnv.CallObjectMethod (Handle, id_getMonthChangeListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IMonthChangeListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMonthChangeListener", "()Lcom/taltetix/weekview/WeekView$MonthChangeListener;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setMonthChangeListener' and count(parameter)=1 and parameter[1][@type='com.taltetix.weekview.WeekView.MonthChangeListener']]"
			[Register ("setMonthChangeListener", "(Lcom/taltetix/weekview/WeekView$MonthChangeListener;)V", "GetSetMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_Handler")]
			set {
				// The setter id is cached separately.
				if (id_setMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_ == IntPtr.Zero)
					id_setMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_ = JNIEnv.GetMethodID (class_ref, "setMonthChangeListener", "(Lcom/taltetix/weekview/WeekView$MonthChangeListener;)V");
				try {
					// The listener's handle goes to Java in a JValue, and the Java view keeps its
					// own reference to it.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMonthChangeListener", "(Lcom/taltetix/weekview/WeekView$MonthChangeListener;)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getNumberOfVisibleDays caches the delegate for getNumberOfVisibleDays.
		/// </summary>
		static Delegate cb_getNumberOfVisibleDays;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in NumberOfVisibleDays's getter attribute.
		/// </summary>
		static Delegate GetGetNumberOfVisibleDaysHandler ()
		{
			if (cb_getNumberOfVisibleDays == null)
				cb_getNumberOfVisibleDays = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumberOfVisibleDays);
			return cb_getNumberOfVisibleDays;
		}

		/// <summary>
		/// The managed int is returned unchanged.
		/// </summary>
		static int n_GetNumberOfVisibleDays (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The read dispatches virtually.
			return __this.NumberOfVisibleDays;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setNumberOfVisibleDays_I caches the one-int setter delegate.
		/// </summary>
		static Delegate cb_setNumberOfVisibleDays_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setNumberOfVisibleDays entry point.
		/// </summary>
		static Delegate GetSetNumberOfVisibleDays_IHandler ()
		{
			if (cb_setNumberOfVisibleDays_I == null)
				cb_setNumberOfVisibleDays_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetNumberOfVisibleDays_I);
			return cb_setNumberOfVisibleDays_I;
		}

		/// <summary>
		/// p0 is forwarded as received, including zero or negative values, since nothing here
		/// checks them.
		/// </summary>
		static void n_SetNumberOfVisibleDays_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is found from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the int from Java.
			__this.NumberOfVisibleDays = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getNumberOfVisibleDays.
		/// </summary>
		static IntPtr id_getNumberOfVisibleDays;
		/// <summary>
		/// NumberOfVisibleDays passes an int through both ways. Any range rule is left to the Java
		/// setter.
		/// </summary>
		public virtual int NumberOfVisibleDays {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNumberOfVisibleDays' and count(parameter)=0]"
			[Register ("getNumberOfVisibleDays", "()I", "GetGetNumberOfVisibleDaysHandler")]
			get {
				// The id is resolved on the first read.
				if (id_getNumberOfVisibleDays == IntPtr.Zero)
					id_getNumberOfVisibleDays = JNIEnv.GetMethodID (class_ref, "getNumberOfVisibleDays", "()I");
				try {
					// A subclass reads through ThresholdClass nonvirtually.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getNumberOfVisibleDays);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumberOfVisibleDays", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setNumberOfVisibleDays' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumberOfVisibleDays", "(I)V", "GetSetNumberOfVisibleDays_IHandler")]
			set {
				// The setter id is resolved on the first write.
				if (id_setNumberOfVisibleDays_I == IntPtr.Zero)
					id_setNumberOfVisibleDays_I = JNIEnv.GetMethodID (class_ref, "setNumberOfVisibleDays", "(I)V");
				try {
					// JValue wraps the int for either JNI call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setNumberOfVisibleDays_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNumberOfVisibleDays", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getOverlappingEventGap caches the delegate for getOverlappingEventGap.
		/// </summary>
		static Delegate cb_getOverlappingEventGap;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from OverlappingEventGap's getter attribute.
		/// </summary>
		static Delegate GetGetOverlappingEventGapHandler ()
		{
			if (cb_getOverlappingEventGap == null)
				cb_getOverlappingEventGap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOverlappingEventGap);
			return cb_getOverlappingEventGap;
		}

		/// <summary>
		/// The managed int is returned as is.
		/// </summary>
		static int n_GetOverlappingEventGap (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read lets an override supply the value.
			return __this.OverlappingEventGap;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setOverlappingEventGap_I caches the setter delegate.
		/// </summary>
		static Delegate cb_setOverlappingEventGap_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setOverlappingEventGap entry point.
		/// </summary>
		static Delegate GetSetOverlappingEventGap_IHandler ()
		{
			if (cb_setOverlappingEventGap_I == null)
				cb_setOverlappingEventGap_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOverlappingEventGap_I);
			return cb_setOverlappingEventGap_I;
		}

		/// <summary>
		/// p0 is forwarded unchanged.
		/// </summary>
		static void n_SetOverlappingEventGap_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is resolved from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the write.
			__this.OverlappingEventGap = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getOverlappingEventGap.
		/// </summary>
		static IntPtr id_getOverlappingEventGap;
		/// <summary>
		/// OverlappingEventGap exchanges an int with Java and keeps no managed copy.
		/// </summary>
		public virtual int OverlappingEventGap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getOverlappingEventGap' and count(parameter)=0]"
			[Register ("getOverlappingEventGap", "()I", "GetGetOverlappingEventGapHandler")]
			get {
				// The id is resolved on first use.
				if (id_getOverlappingEventGap == IntPtr.Zero)
					id_getOverlappingEventGap = JNIEnv.GetMethodID (class_ref, "getOverlappingEventGap", "()I");
				try {
					// The usual split between the virtual and nonvirtual paths applies.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getOverlappingEventGap);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOverlappingEventGap", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setOverlappingEventGap' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOverlappingEventGap", "(I)V", "GetSetOverlappingEventGap_IHandler")]
			set {
				// The setter id is cached after the first write.
				if (id_setOverlappingEventGap_I == IntPtr.Zero)
					id_setOverlappingEventGap_I = JNIEnv.GetMethodID (class_ref, "setOverlappingEventGap", "(I)V");
				try {
					// The int goes to Java in a JValue.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setOverlappingEventGap_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOverlappingEventGap", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getScrollListener caches the delegate for getScrollListener.
		/// </summary>
		static Delegate cb_getScrollListener;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in ScrollListener's getter attribute.
		/// </summary>
		static Delegate GetGetScrollListenerHandler ()
		{
			if (cb_getScrollListener == null)
				cb_getScrollListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScrollListener);
			return cb_getScrollListener;
		}

		/// <summary>
		/// The scroll listener is returned to Java as a handle.
		/// </summary>
		static IntPtr n_GetScrollListener (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new local reference is created from the managed listener for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.ScrollListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setScrollListener_... caches the delegate for the scroll listener setter.
		/// </summary>
		static Delegate cb_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setScrollListener entry point.
		/// </summary>
		static Delegate GetSetScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_Handler ()
		{
			// The delegate is built the first time only.
			if (cb_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_ == null)
				cb_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_);
			// The cached delegate is returned.
			return cb_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_;
		}

		/// <summary>
		/// native_p0 is the scroll listener handle from Java.
		/// </summary>
		static void n_SetScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The view wrapper comes from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is wrapped without ownership of native_p0.
			global::Com.Taltetix.Weekview.WeekView.IScrollListener p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IScrollListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the managed listener.
			__this.ScrollListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getScrollListener.
		/// </summary>
		static IntPtr id_getScrollListener;
		/// <summary>
		/// ScrollListener is the property that the Scroll event sets to its implementor and clears
		/// to null when its last handler leaves.
		/// </summary>
		public virtual global::Com.Taltetix.Weekview.WeekView.IScrollListener ScrollListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getScrollListener' and count(parameter)=0]"
			[Register ("getScrollListener", "()Lcom/taltetix/weekview/WeekView$ScrollListener;", "GetGetScrollListenerHandler")]
			get {
				// The id is resolved once with the ScrollListener return signature.
				if (id_getScrollListener == IntPtr.Zero)
					id_getScrollListener = JNIEnv.GetMethodID (class_ref, "getScrollListener", "()Lcom/taltetix/weekview/WeekView$ScrollListener;");
				try {
					// The returned handle is wrapped as IScrollListener and its local reference
					// transferred.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IScrollListener> (JNIEnv.CallObjectMethod (Handle, id_getScrollListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IScrollListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScrollListener", "()Lcom/taltetix/weekview/WeekView$ScrollListener;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setScrollListener' and count(parameter)=1 and parameter[1][@type='com.taltetix.weekview.WeekView.ScrollListener']]"
			[Register ("setScrollListener", "(Lcom/taltetix/weekview/WeekView$ScrollListener;)V", "GetSetScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_Handler")]
			set {
				// The setter id is cached separately.
				if (id_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_ == IntPtr.Zero)
					id_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_ = JNIEnv.GetMethodID (class_ref, "setScrollListener", "(Lcom/taltetix/weekview/WeekView$ScrollListener;)V");
				try {
					// The listener's handle is passed in a JValue on either path.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScrollListener", "(Lcom/taltetix/weekview/WeekView$ScrollListener;)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getTextSize caches the delegate for getTextSize.
		/// </summary>
		static Delegate cb_getTextSize;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from TextSize's getter attribute.
		/// </summary>
		static Delegate GetGetTextSizeHandler ()
		{
			if (cb_getTextSize == null)
				cb_getTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTextSize);
			return cb_getTextSize;
		}

		/// <summary>
		/// The int from the managed TextSize is returned unchanged.
		/// </summary>
		static int n_GetTextSize (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read dispatches to any override.
			return __this.TextSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setTextSize_I caches the one-int setter delegate.
		/// </summary>
		static Delegate cb_setTextSize_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setTextSize entry point.
		/// </summary>
		static Delegate GetSetTextSize_IHandler ()
		{
			if (cb_setTextSize_I == null)
				cb_setTextSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTextSize_I);
			return cb_setTextSize_I;
		}

		/// <summary>
		/// p0 is forwarded as received.
		/// </summary>
		static void n_SetTextSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is resolved from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the int.
			__this.TextSize = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getTextSize.
		/// </summary>
		static IntPtr id_getTextSize;
		/// <summary>
		/// TextSize is an int passed straight through to getTextSize and setTextSize.
		/// </summary>
		public virtual int TextSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getTextSize' and count(parameter)=0]"
			[Register ("getTextSize", "()I", "GetGetTextSizeHandler")]
			get {
				// The id is resolved on the first read.
				if (id_getTextSize == IntPtr.Zero)
					id_getTextSize = JNIEnv.GetMethodID (class_ref, "getTextSize", "()I");
				try {
					// A subclass calls the WeekView getter nonvirtually, fetching its id each
					// time.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getTextSize);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTextSize", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setTextSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTextSize", "(I)V", "GetSetTextSize_IHandler")]
			set {
				// The setter id is resolved on the first write.
				if (id_setTextSize_I == IntPtr.Zero)
					id_setTextSize_I = JNIEnv.GetMethodID (class_ref, "setTextSize", "(I)V");
				try {
					// JValue wraps the int.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTextSize_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTextSize", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getTodayBackgroundColor caches the delegate for getTodayBackgroundColor.
		/// </summary>
		static Delegate cb_getTodayBackgroundColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in TodayBackgroundColor's getter attribute.
		/// </summary>
		static Delegate GetGetTodayBackgroundColorHandler ()
		{
			if (cb_getTodayBackgroundColor == null)
				cb_getTodayBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTodayBackgroundColor);
			return cb_getTodayBackgroundColor;
		}

		/// <summary>
		/// The managed int is returned unchanged.
		/// </summary>
		static int n_GetTodayBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The read dispatches virtually.
			return __this.TodayBackgroundColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setTodayBackgroundColor_I caches the setter delegate.
		/// </summary>
		static Delegate cb_setTodayBackgroundColor_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setTodayBackgroundColor entry point.
		/// </summary>
		static Delegate GetSetTodayBackgroundColor_IHandler ()
		{
			if (cb_setTodayBackgroundColor_I == null)
				cb_setTodayBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTodayBackgroundColor_I);
			return cb_setTodayBackgroundColor_I;
		}

		/// <summary>
		/// p0 is forwarded unchanged.
		/// </summary>
		static void n_SetTodayBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is found from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the write from Java.
			__this.TodayBackgroundColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getTodayBackgroundColor.
		/// </summary>
		static IntPtr id_getTodayBackgroundColor;
		/// <summary>
		/// TodayBackgroundColor exchanges an int with Java in both directions.
		/// </summary>
		public virtual int TodayBackgroundColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getTodayBackgroundColor' and count(parameter)=0]"
			[Register ("getTodayBackgroundColor", "()I", "GetGetTodayBackgroundColorHandler")]
			get {
				// The id is resolved once.
				if (id_getTodayBackgroundColor == IntPtr.Zero)
					id_getTodayBackgroundColor = JNIEnv.GetMethodID (class_ref, "getTodayBackgroundColor", "()I");
				try {
					// The same virtual and nonvirtual split applies.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getTodayBackgroundColor);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTodayBackgroundColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setTodayBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTodayBackgroundColor", "(I)V", "GetSetTodayBackgroundColor_IHandler")]
			set {
				// The setter id is cached separately.
				if (id_setTodayBackgroundColor_I == IntPtr.Zero)
					id_setTodayBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setTodayBackgroundColor", "(I)V");
				try {
					// The int goes to Java in a JValue.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTodayBackgroundColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTodayBackgroundColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getTodayHeaderTextColor caches the delegate for getTodayHeaderTextColor.
		/// </summary>
		static Delegate cb_getTodayHeaderTextColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is referenced from TodayHeaderTextColor's getter attribute.
		/// </summary>
		static Delegate GetGetTodayHeaderTextColorHandler ()
		{
			if (cb_getTodayHeaderTextColor == null)
				cb_getTodayHeaderTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTodayHeaderTextColor);
			return cb_getTodayHeaderTextColor;
		}

		/// <summary>
		/// The managed int is returned as is.
		/// </summary>
		static int n_GetTodayHeaderTextColor (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read lets an override supply the value.
			return __this.TodayHeaderTextColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setTodayHeaderTextColor_I caches the one-int setter delegate.
		/// </summary>
		static Delegate cb_setTodayHeaderTextColor_I;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the setTodayHeaderTextColor entry point.
		/// </summary>
		static Delegate GetSetTodayHeaderTextColor_IHandler ()
		{
			if (cb_setTodayHeaderTextColor_I == null)
				cb_setTodayHeaderTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTodayHeaderTextColor_I);
			return cb_setTodayHeaderTextColor_I;
		}

		/// <summary>
		/// p0 is forwarded as received.
		/// </summary>
		static void n_SetTodayHeaderTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The view wrapper is resolved from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the int.
			__this.TodayHeaderTextColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getTodayHeaderTextColor.
		/// </summary>
		static IntPtr id_getTodayHeaderTextColor;
		/// <summary>
		/// TodayHeaderTextColor passes an int through both accessors.
		/// </summary>
		public virtual int TodayHeaderTextColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getTodayHeaderTextColor' and count(parameter)=0]"
			[Register ("getTodayHeaderTextColor", "()I", "GetGetTodayHeaderTextColorHandler")]
			get {
				// The id is resolved on first use.
				if (id_getTodayHeaderTextColor == IntPtr.Zero)
					id_getTodayHeaderTextColor = JNIEnv.GetMethodID (class_ref, "getTodayHeaderTextColor", "()I");
				try {
					// A subclass reads through ThresholdClass nonvirtually.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod  (Handle, id_getTodayHeaderTextColor);
					else
					  return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTodayHeaderTextColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setTodayHeaderTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTodayHeaderTextColor", "(I)V", "GetSetTodayHeaderTextColor_IHandler")]
			set {
				// The setter id is resolved on the first write.
				if (id_setTodayHeaderTextColor_I == IntPtr.Zero)
					id_setTodayHeaderTextColor_I = JNIEnv.GetMethodID (class_ref, "setTodayHeaderTextColor", "(I)V");
				try {
					// JValue wraps the int for the JNI call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTodayHeaderTextColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTodayHeaderTextColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_getXScrollingSpeed caches the delegate for getXScrollingSpeed, typed to return a
		/// float.
		/// </summary>
		static Delegate cb_getXScrollingSpeed;
#pragma warning disable 0169
		/// <summary>
		/// The handler getter is named in XScrollingSpeed's getter attribute.
		/// </summary>
		static Delegate GetGetXScrollingSpeedHandler ()
		{
			if (cb_getXScrollingSpeed == null)
				cb_getXScrollingSpeed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetXScrollingSpeed);
			return cb_getXScrollingSpeed;
		}

		/// <summary>
		/// The float from the managed property is returned unchanged. For example, 1.5f stays 1.5f.
		/// </summary>
		static float n_GetXScrollingSpeed (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved without ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual read dispatches to any override.
			return __this.XScrollingSpeed;
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_setXScrollingSpeed_F caches the setter delegate, typed for one float to match (F)V.
		/// </summary>
		static Delegate cb_setXScrollingSpeed_F;
#pragma warning disable 0169
		/// <summary>
		/// This getter provides the setXScrollingSpeed entry point.
		/// </summary>
		static Delegate GetSetXScrollingSpeed_FHandler ()
		{
			if (cb_setXScrollingSpeed_F == null)
				cb_setXScrollingSpeed_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetXScrollingSpeed_F);
			return cb_setXScrollingSpeed_F;
		}

		/// <summary>
		/// p0 arrives as a float and is forwarded without conversion.
		/// </summary>
		static void n_SetXScrollingSpeed_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			// The view wrapper is found from the handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the float.
			__this.XScrollingSpeed = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getXScrollingSpeed.
		/// </summary>
		static IntPtr id_getXScrollingSpeed;
		/// <summary>
		/// The scrolling speed is a float on the Java side, so the JNI float calls are used.
		/// </summary>
		public virtual float XScrollingSpeed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getXScrollingSpeed' and count(parameter)=0]"
			[Register ("getXScrollingSpeed", "()F", "GetGetXScrollingSpeedHandler")]
			get {
				// The id is resolved with the ()F signature on the first read.
				if (id_getXScrollingSpeed == IntPtr.Zero)
					id_getXScrollingSpeed = JNIEnv.GetMethodID (class_ref, "getXScrollingSpeed", "()F");
				try {
					// CallFloatMethod matches the F return type. A subclass uses
					// CallNonvirtualFloatMethod on ThresholdClass.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallFloatMethod  (Handle, id_getXScrollingSpeed);
					else
					  return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXScrollingSpeed", "()F"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setXScrollingSpeed' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setXScrollingSpeed", "(F)V", "GetSetXScrollingSpeed_FHandler")]
			set {
				// The setter id is resolved with the (F)V signature and cached.
				if (id_setXScrollingSpeed_F == IntPtr.Zero)
					id_setXScrollingSpeed_F = JNIEnv.GetMethodID (class_ref, "setXScrollingSpeed", "(F)V");
				try {
					// new JValue(value) carries the float as the single JNI argument.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setXScrollingSpeed_F, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setXScrollingSpeed", "(F)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// cb_goToDate_Ljava_util_Calendar_ caches the delegate through which Java reaches a
		/// managed override of GoToDate.
		/// </summary>
		static Delegate cb_goToDate_Ljava_util_Calendar_;
#pragma warning disable 0169
		/// <summary>
		/// This handler getter is the one the runtime uses for goToDate's native entry point.
		/// </summary>
		static Delegate GetGoToDate_Ljava_util_Calendar_Handler ()
		{
			if (cb_goToDate_Ljava_util_Calendar_ == null)
				cb_goToDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GoToDate_Ljava_util_Calendar_);
			return cb_goToDate_Ljava_util_Calendar_;
		}

		/// <summary>
		/// native_p0 is the Calendar handle from Java, converted before GoToDate is called.
		/// </summary>
		static void n_GoToDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The view is resolved from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Calendar is wrapped without ownership, because the JNI frame owns the reference.
			global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GoToDate is called with the wrapped Calendar, so a subclass override receives a
			// managed object rather than a handle.
			__this.GoToDate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_goToHour_D caches the delegate for goToHour, typed for one double argument.
		/// </summary>
		static Delegate cb_goToHour_D;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies goToHour's native entry point.
		/// </summary>
		static Delegate GetGoToHour_DHandler ()
		{
			if (cb_goToHour_D == null)
				cb_goToHour_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_GoToHour_D);
			// The cached delegate is returned.
			return cb_goToHour_D;
		}

		/// <summary>
		/// Java calls this when goToHour is invoked on a managed subclass. The hour arrives as a
		/// double and is passed on unchanged.
		/// </summary>
		static void n_GoToHour_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			// The view wrapper is found from the handle without taking ownership.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GoToHour is called virtually, so a subclass override receives the hour.
			__this.GoToHour (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// cb_goToToday caches the delegate for goToToday, which takes no arguments besides the
		/// environment and the object.
		/// </summary>
		static Delegate cb_goToToday;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the native entry point named in GoToToday's Register attribute.
		/// </summary>
		static Delegate GetGoToTodayHandler ()
		{
			if (cb_goToToday == null)
				cb_goToToday = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GoToToday);
			// The cached delegate is returned.
			return cb_goToToday;
		}

		/// <summary>
		/// Java reaches this when goToToday is called on an object whose managed class overrides
		/// GoToToday.
		/// </summary>
		static void n_GoToToday (IntPtr jnienv, IntPtr native__this)
		{
			// The view is resolved from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual call runs the managed override. That override reaches the Java body only
			// if it calls base.
			__this.GoToToday ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for goToToday on the virtual path.
		/// </summary>
		static IntPtr id_goToToday;
		/// <summary>
		/// GoToToday is virtual and sends the call to Java's goToToday. It takes and returns
		/// nothing, so only the dispatch path differs between the exact type and subclasses.
		/// </summary>
		[Register ("goToToday", "()V", "GetGoToTodayHandler")]
		public virtual void GoToToday ()
		{
			// The method id is cached after the first lookup.
			if (id_goToToday == IntPtr.Zero)
				id_goToToday = JNIEnv.GetMethodID (class_ref, "goToToday", "()V");
			// The nonvirtual branch below fetches the method id for ThresholdClass on every call,
			// not from id_goToToday.
			try {
				// An exact WeekView uses a virtual call. A subclass uses a nonvirtual call so that
				// a managed override does not re-enter itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_goToToday);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "goToToday", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// cb_notifyDatasetChanged caches the delegate for notifyDatasetChanged.
		/// </summary>
		static Delegate cb_notifyDatasetChanged;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the native entry point named in NotifyDatasetChanged's Register
		/// attribute.
		/// </summary>
		static Delegate GetNotifyDatasetChangedHandler ()
		{
			if (cb_notifyDatasetChanged == null)
				cb_notifyDatasetChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyDatasetChanged);
			// The cached delegate is returned.
			return cb_notifyDatasetChanged;
		}

		/// <summary>
		/// Java calls this for notifyDatasetChanged when the managed subclass overrides
		/// NotifyDatasetChanged.
		/// </summary>
		static void n_NotifyDatasetChanged (IntPtr jnienv, IntPtr native__this)
		{
			// The view is wrapped from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual call runs the override, which must call base to reach the Java
			// implementation.
			__this.NotifyDatasetChanged ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for notifyDatasetChanged.
		/// </summary>
		static IntPtr id_notifyDatasetChanged;
		/// <summary>
		/// NotifyDatasetChanged forwards to Java's notifyDatasetChanged with no arguments and no
		/// result.
		/// </summary>
		[Register ("notifyDatasetChanged", "()V", "GetNotifyDatasetChangedHandler")]
		public virtual void NotifyDatasetChanged ()
		{
			// The method id is cached after the first lookup.
			if (id_notifyDatasetChanged == IntPtr.Zero)
				id_notifyDatasetChanged = JNIEnv.GetMethodID (class_ref, "notifyDatasetChanged", "()V");
			// On the subclass branch the method id for ThresholdClass is looked up on every call.
			try {
				// A nonvirtual call on subclasses keeps a managed override from recursing through
				// Java.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_notifyDatasetChanged);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyDatasetChanged", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// cb_setOnEventClickListener_... caches the delegate through which Java reaches a managed
		/// override of SetOnEventClickListener.
		/// </summary>
		static Delegate cb_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_;
#pragma warning disable 0169
		/// <summary>
		/// This getter supplies the native entry point for setOnEventClickListener.
		/// </summary>
		static Delegate GetSetOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_Handler ()
		{
			// The delegate is built only when the field is still null.
			if (cb_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_ == null)
				cb_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_);
			// The cached delegate is returned.
			return cb_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_;
		}

		/// <summary>
		/// native_p0 is the click listener handle passed by Java.
		/// </summary>
		static void n_SetOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The view is resolved from the borrowed handle.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is wrapped without taking ownership of native_p0.
			global::Com.Taltetix.Weekview.WeekView.IEventClickListener p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// SetOnEventClickListener is called with the managed listener. The EventClick event
			// also calls it, with an implementor or null.
			__this.SetOnEventClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The implementor is held weakly here. The Java view's own reference to the listener is
		/// what keeps it alive while it is registered.
		/// </summary>
		WeakReference weak_implementor_SetOnEventClickListener;

		/// <summary>
		/// EventClick is a managed event over the Java click listener. Each handler receives the
		/// view as sender and EventClickEventArgs carrying the clicked event and its RectF.
		/// </summary>
		public event EventHandler<global::Com.Taltetix.Weekview.WeekView.EventClickEventArgs> EventClick {
			// weak_implementor_SetOnEventClickListener is passed by ref so that the helper can
			// store the implementor it creates and find it again on later adds.
			add {
				// The first subscriber creates one implementor and registers it with
				// SetOnEventClickListener. Later subscribers are only added to that implementor's
				// Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IEventClickListener, global::Com.Taltetix.Weekview.WeekView.IEventClickListenerImplementor> (ref weak_implementor_SetOnEventClickListener,
						__CreateIEventClickListenerImplementor,
						h => SetOnEventClickListener (h),
						h => h.Handler += value);
			}
			// The remove side uses the same weak reference. If that reference no longer yields an
			// implementor, the helper has nothing to remove the handler from.
			remove {
				// This removes the handler. Once __IsEmpty reports no handlers are left, the Java
				// listener is cleared with null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IEventClickListener, global::Com.Taltetix.Weekview.WeekView.IEventClickListenerImplementor> (ref weak_implementor_SetOnEventClickListener,
						global::Com.Taltetix.Weekview.WeekView.IEventClickListenerImplementor.__IsEmpty,
						__v => SetOnEventClickListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The view is passed in as the sender that every EventClick handler receives.
		/// </summary>
		IEventClickListenerImplementor __CreateIEventClickListenerImplementor ()
		{
			// Each implementor created here takes this view as its sender, so every EventClick
			// handler gets the view as its first argument.
			return new IEventClickListenerImplementor (this);
		}


		/// <summary>
		/// This weak reference is where EventHelper keeps the EmptyViewClick implementor between
		/// adds and removes.
		/// </summary>
		WeakReference weak_implementor___SetEmptyViewClickListener;

		/// <summary>
		/// EmptyViewClick delivers the Java empty-view click callback as a managed event, with
		/// EmptyViewClickEventArgs carrying the Calendar.
		/// </summary>
		public event EventHandler<global::Com.Taltetix.Weekview.WeekView.EmptyViewClickEventArgs> EmptyViewClick {
			// Unlike EventClick, this event registers through the EmptyViewClickListener property
			// setter and not through a SetOn... method.
			add {
				// The first subscriber creates the implementor and assigns it through the
				// EmptyViewClickListener property. Later subscribers are only added to its
				// Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener, global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListenerImplementor> (ref weak_implementor___SetEmptyViewClickListener,
						__CreateIEmptyViewClickListenerImplementor,
						h => EmptyViewClickListener = h,
						h => h.Handler += value);
			}
			// The remove path clears the listener through the same property, setting it to null.
			remove {
				// When the last handler is removed, the property is set to null so the Java view
				// drops the implementor.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener, global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListenerImplementor> (ref weak_implementor___SetEmptyViewClickListener,
						global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListenerImplementor.__IsEmpty,
						__v => EmptyViewClickListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// This factory is passed to AddEventHandler and runs only when no live implementor is
		/// stored yet.
		/// </summary>
		IEmptyViewClickListenerImplementor __CreateIEmptyViewClickListenerImplementor ()
		{
			// The view is passed as the sender for every EmptyViewClick handler.
			return new IEmptyViewClickListenerImplementor (this);
		}


		/// <summary>
		/// This weak reference holds the EmptyViewLongPress implementor for EventHelper.
		/// </summary>
		WeakReference weak_implementor___SetEmptyViewLongPressListener;

		/// <summary>
		/// EmptyViewLongPress turns the Java empty-view long-press callback into a managed event
		/// with EmptyViewLongPressEventArgs.
		/// </summary>
		public event EventHandler<global::Com.Taltetix.Weekview.WeekView.EmptyViewLongPressEventArgs> EmptyViewLongPress {
			// Registration goes through the EmptyViewLongPressListener property setter.
			add {
				// The first subscriber creates and registers the implementor. Later subscribers
				// only extend its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener, global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListenerImplementor> (ref weak_implementor___SetEmptyViewLongPressListener,
						__CreateIEmptyViewLongPressListenerImplementor,
						h => EmptyViewLongPressListener = h,
						h => h.Handler += value);
			}
			// The property is cleared with null once the implementor's Handler is empty.
			remove {
				// Removing the last handler clears the Java listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener, global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListenerImplementor> (ref weak_implementor___SetEmptyViewLongPressListener,
						global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListenerImplementor.__IsEmpty,
						__v => EmptyViewLongPressListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// This factory runs only when AddEventHandler finds no live implementor.
		/// </summary>
		IEmptyViewLongPressListenerImplementor __CreateIEmptyViewLongPressListenerImplementor ()
		{
			// The view is stored as the sender for each long-press handler.
			return new IEmptyViewLongPressListenerImplementor (this);
		}


		/// <summary>
		/// This weak reference holds the EventLongPress implementor for EventHelper.
		/// </summary>
		WeakReference weak_implementor___SetEventLongPressListener;

		/// <summary>
		/// EventLongPress turns the Java event long-press callback into a managed event, with the
		/// event and its RectF in EventLongPressEventArgs.
		/// </summary>
		public event EventHandler<global::Com.Taltetix.Weekview.WeekView.EventLongPressEventArgs> EventLongPress {
			// The implementor is registered through the EventLongPressListener property setter.
			add {
				// The first subscriber creates and registers the implementor. Later subscribers
				// only extend its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener, global::Com.Taltetix.Weekview.WeekView.IEventLongPressListenerImplementor> (ref weak_implementor___SetEventLongPressListener,
						__CreateIEventLongPressListenerImplementor,
						h => EventLongPressListener = h,
						h => h.Handler += value);
			}
			// When no handlers remain, the EventLongPressListener property is set to null.
			remove {
				// Removing the last handler clears the Java listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener, global::Com.Taltetix.Weekview.WeekView.IEventLongPressListenerImplementor> (ref weak_implementor___SetEventLongPressListener,
						global::Com.Taltetix.Weekview.WeekView.IEventLongPressListenerImplementor.__IsEmpty,
						__v => EventLongPressListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// This factory runs only when no live implementor exists.
		/// </summary>
		IEventLongPressListenerImplementor __CreateIEventLongPressListenerImplementor ()
		{
			// The view is passed as the sender for every EventLongPress handler.
			return new IEventLongPressListenerImplementor (this);
		}


		/// <summary>
		/// This weakly holds the implementor behind the MonthChange delegate property. It is
		/// written only through ImplMonthChange.
		/// </summary>
		WeakReference weak_implementor_MonthChange;
		WeakReference weak_implementor___SetMonthChangeListener;

		/// <summary>
		/// This returns null when no implementor was ever created, and also once the weakly held
		/// one has been collected.
		/// </summary>
		WeekView.IMonthChangeListenerImplementor ImplMonthChange {
			// The getter yields the stored implementor, or null in either of the two cases
			// described above.
			get {
				// The as cast also returns null if Target holds some other type, so callers only
				// need to handle null.
				return weak_implementor_MonthChange == null ? null : weak_implementor_MonthChange.Target as WeekView.IMonthChangeListenerImplementor;
			}
			set {
				// The second argument, true, makes the reference track resurrection. Target then
				// stays readable while the object is being finalized.
				weak_implementor_MonthChange = new WeakReference (value, true);
			}
		}

		/// <summary>
		/// MonthChange is a single delegate rather than an event, because onMonthChange must return
		/// a list and can only take one answer.
		/// </summary>
		public global::Com.Taltetix.Weekview.WeekView.MonthChangeHandler MonthChange {
			// The getter hands back the delegate stored in the current implementor.
			get {
				// ImplMonthChange is read once into a local, so the null check and the Handler
				// read below use the same object.
				var __h = ImplMonthChange;
				// With no live implementor, null is returned even if a handler was set earlier and
				// the implementor has since been collected.
				return __h == null ? null : __h.Handler;
			}
			// Assigning MonthChange sets the single handler. A second assignment replaces the
			// first rather than adding to it.
			set {
				// The current implementor is read once so that the steps below act on one object.
				var __h = ImplMonthChange;
				// A null assignment made before any implementor exists does nothing. No Java
				// listener is created just to hold null.
				if (__h == null) {
					// Example: a first assignment of null with no implementor returns here and
					// leaves Java's listener untouched.
					if (value == null)
						return;
					// The implementor is created and registered with the view only once. Later
					// assignments just replace its Handler.
					ImplMonthChange = __h = new IMonthChangeListenerImplementor ();
					// The MonthChangeListener property setter passes the implementor to Java's
					// setMonthChangeListener, so Java calls onMonthChange on it from then on.
					MonthChangeListener = __h;
				}
				// Assigning null here leaves the implementor registered with no Handler.
				// OnMonthChange then returns null for every month.
				__h.Handler = value;
			}
		}

		IMonthChangeListenerImplementor __CreateIMonthChangeListenerImplementor ()
		{
			return new IMonthChangeListenerImplementor ();
		}


		/// <summary>
		/// This weak reference holds the Scroll implementor for EventHelper.
		/// </summary>
		WeakReference weak_implementor___SetScrollListener;

		/// <summary>
		/// Scroll turns the Java first-visible-day callback into a managed event, with
		/// ScrollEventArgs carrying the two Calendars.
		/// </summary>
		public event EventHandler<global::Com.Taltetix.Weekview.WeekView.ScrollEventArgs> Scroll {
			// Registration goes through the ScrollListener property setter.
			add {
				// The first subscriber creates and registers the scroll implementor. Later
				// subscribers only extend its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IScrollListener, global::Com.Taltetix.Weekview.WeekView.IScrollListenerImplementor> (ref weak_implementor___SetScrollListener,
						__CreateIScrollListenerImplementor,
						h => ScrollListener = h,
						h => h.Handler += value);
			}
			// Once the implementor's Handler is empty, ScrollListener is set to null.
			remove {
				// Removing the last handler clears the Java scroll listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IScrollListener, global::Com.Taltetix.Weekview.WeekView.IScrollListenerImplementor> (ref weak_implementor___SetScrollListener,
						global::Com.Taltetix.Weekview.WeekView.IScrollListenerImplementor.__IsEmpty,
						__v => ScrollListener = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// This factory runs only when AddEventHandler finds no live implementor.
		/// </summary>
		IScrollListenerImplementor __CreateIScrollListenerImplementor ()
		{
			// The view is stored as the sender for every Scroll handler.
			return new IScrollListenerImplementor (this);
		}


		/// <summary>
		/// This wraps a Java enum. Each static getter reads the Java static field.
		/// </summary>
		[global::Android.Runtime.Register ("com/taltetix/weekview/WeekView$Direction", DoNotGenerateAcw=true)]
		public sealed class Direction : global::Java.Lang.Enum {
			/// <summary>
			/// java_class_handle caches the enum's Java class for FindClass. The new modifier hides
			/// the inherited member of the same name.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Each access calls FindClass with the cached handle, so the enum class is resolved
			/// once and then reused.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					// FindClass fills java_class_handle on the first call.
					return JNIEnv.FindClass ("com/taltetix/weekview/WeekView$Direction", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass returns the enum's class, which the base wrapper uses for type
			/// checks.
			/// </summary>
			protected override IntPtr ThresholdClass {
				// The value is the same class reference that class_ref yields.
				get { return class_ref; }
			}

			/// <summary>
			/// ThresholdType identifies this wrapper as the exact managed type for the enum.
			/// </summary>
			protected override global::System.Type ThresholdType {
				// Direction is sealed, so no managed subclass can compare unequal to this type.
				get { return typeof (Direction); }
			}

			/// <summary>
			/// The only constructor wraps an existing Java constant. It is internal, so code
			/// outside this assembly obtains values only through the static properties.
			/// </summary>
			internal Direction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached field id for the HORIZONTAL constant. It stays zero until Horizontal is first
			/// read.
			/// </summary>
			static IntPtr HORIZONTAL_jfieldId;

			/// <summary>
			/// Horizontal returns a wrapper for the Java enum constant HORIZONTAL.
			/// </summary>
			[global::Android.Runtime.Register ("HORIZONTAL")]
			public static global::Com.Taltetix.Weekview.WeekView.Direction Horizontal {
				// Each read fetches the static field through JNI. The field id is the only thing
				// cached.
				get {
					// The field id is looked up against the enum class with the enum's own type
					// signature.
					if (HORIZONTAL_jfieldId == IntPtr.Zero)
						HORIZONTAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HORIZONTAL", "Lcom/taltetix/weekview/WeekView$Direction;");
					// GetStaticObjectField returns a local reference, which TransferLocalRef hands
					// to the returned wrapper.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HORIZONTAL_jfieldId);
					// GetObject takes ownership of __ret and returns a Direction wrapper for the
					// Java constant.
					return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.Direction> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached field id for the NONE constant.
			/// </summary>
			static IntPtr NONE_jfieldId;

			/// <summary>
			/// None returns a wrapper for the Java enum constant NONE.
			/// </summary>
			[global::Android.Runtime.Register ("NONE")]
			public static global::Com.Taltetix.Weekview.WeekView.Direction None {
				// Each read goes to Java for the static field.
				get {
					// The field id is resolved once, on the first read.
					if (NONE_jfieldId == IntPtr.Zero)
						NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/taltetix/weekview/WeekView$Direction;");
					// GetStaticObjectField returns a local reference to the constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId);
					// The local reference is transferred to the returned wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.Direction> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached field id for the VERTICAL constant.
			/// </summary>
			static IntPtr VERTICAL_jfieldId;

			/// <summary>
			/// Vertical returns a wrapper for the Java enum constant VERTICAL.
			/// </summary>
			[global::Android.Runtime.Register ("VERTICAL")]
			public static global::Com.Taltetix.Weekview.WeekView.Direction Vertical {
				// Each read fetches the static field afresh.
				get {
					// The field id is resolved once and reused.
					if (VERTICAL_jfieldId == IntPtr.Zero)
						VERTICAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VERTICAL", "Lcom/taltetix/weekview/WeekView$Direction;");
					// A local reference to the constant is returned by JNI.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VERTICAL_jfieldId);
					// The wrapper takes ownership of that local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.Direction> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EmptyViewClickListener']"
		[Register ("com/taltetix/weekview/WeekView$EmptyViewClickListener", "", "Com.Taltetix.Weekview.WeekView/IEmptyViewClickListenerInvoker")]
		public interface IEmptyViewClickListener : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EmptyViewClickListener']/method[@name='onEmptyViewClicked' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
			[Register ("onEmptyViewClicked", "(Ljava/util/Calendar;)V", "GetOnEmptyViewClicked_Ljava_util_Calendar_Handler:Com.Taltetix.Weekview.WeekView/IEmptyViewClickListenerInvoker, AndroidWeekView")]
			void OnEmptyViewClicked (global::Java.Util.Calendar p0);
		}

		[global::Android.Runtime.Register ("com/taltetix/weekview/WeekView$EmptyViewClickListener", DoNotGenerateAcw=true)]
		internal partial class IEmptyViewClickListenerInvoker : global::Java.Lang.Object, IEmptyViewClickListener {

			/// <summary>
			/// The interface class is resolved once, when the type initializes. Validate checks
			/// incoming handles against it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/taltetix/weekview/WeekView$EmptyViewClickListener");

			/// <summary>
			/// ThresholdClass here returns the concrete class of the wrapped Java object, captured
			/// in the constructor, and not the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				// The value is the global reference held in the instance field class_ref.
				get { return class_ref; }
			}

			/// <summary>
			/// ThresholdType names the invoker itself as the exact managed type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				// typeof here refers to the invoker, not the interface it implements.
				get { return typeof (IEmptyViewClickListenerInvoker); }
			}

			/// <summary>
			/// This holds a global reference to the concrete class of the wrapped object. Dispose
			/// releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// GetObject converts a raw handle to IEmptyViewClickListener with the ownership the
			/// caller chooses, returning a managed implementor when the handle belongs to one.
			/// </summary>
			public static IEmptyViewClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// The conversion is delegated to the general Java.Lang.Object.GetObject.
				return global::Java.Lang.Object.GetObject<IEmptyViewClickListener> (handle, transfer);
			}

			/// <summary>
			/// Validate is static because it runs inside the constructor initializer, before the
			/// instance exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// This check runs before the base constructor takes the handle. An object that
				// does not implement the interface is rejected with InvalidCastException and never
				// wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.taltetix.weekview.WeekView.EmptyViewClickListener"));
				// The handle is returned unchanged so that it can be passed on to the base
				// constructor.
				return handle;
			}

			/// <summary>
			/// Dispose releases the global class reference held by this invoker before the base
			/// class disposes the instance handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The global class reference is deleted only once. Zeroing it keeps a repeated
				// Dispose from deleting it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field makes a second Dispose skip the DeleteGlobalRef call.
				this.class_ref = IntPtr.Zero;
				// The base Dispose runs last, after the class reference has been released.
				base.Dispose (disposing);
			}

			/// <summary>
			/// This constructor validates the handle before wrapping it, then captures the object's
			/// concrete class for ThresholdClass.
			/// </summary>
			public IEmptyViewClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference is promoted to a global reference so that it outlives the
				// current JNI frame. The temporary local reference is deleted at once so it does
				// not fill the local reference table.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// cb_onEmptyViewClicked_... caches the delegate for onEmptyViewClicked, created on the
			/// first request.
			/// </summary>
			static Delegate cb_onEmptyViewClicked_Ljava_util_Calendar_;
#pragma warning disable 0169
			/// <summary>
			/// The interface's Register attribute names this getter, together with the invoker
			/// type, so the runtime can find the native entry point.
			/// </summary>
			static Delegate GetOnEmptyViewClicked_Ljava_util_Calendar_Handler ()
			{
				// The delegate is built only when the field is still null.
				if (cb_onEmptyViewClicked_Ljava_util_Calendar_ == null)
					cb_onEmptyViewClicked_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnEmptyViewClicked_Ljava_util_Calendar_);
				// The cached delegate is returned.
				return cb_onEmptyViewClicked_Ljava_util_Calendar_;
			}

			/// <summary>
			/// Java calls this when onEmptyViewClicked is invoked on a Java object backed by a
			/// managed implementation of the interface.
			/// </summary>
			static void n_OnEmptyViewClicked_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// The interface is resolved from the Java object without ownership, because the
				// JNI frame holds the reference.
				global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Calendar argument is wrapped without ownership, since the JNI frame still
				// holds native_p0.
				global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The call dispatches through the interface. For
				// IEmptyViewClickListenerImplementor this ends in its Handler.
				__this.OnEmptyViewClicked (p0);
			}
#pragma warning restore 0169

			IntPtr id_onEmptyViewClicked_Ljava_util_Calendar_;
		}

		/// <summary>
		/// This carries the Calendar passed to onEmptyViewClicked, exposed as P0. It keeps the same
		/// wrapper rather than a copy.
		/// </summary>
		public class EmptyViewClickEventArgs : global::System.EventArgs {
			/// <summary>
			/// The constructor stores the Calendar reference as passed, with no copy or null check.
			/// </summary>
			public EmptyViewClickEventArgs (global::Java.Util.Calendar p0) {this.p0 = p0;}
			/// <summary>
			/// p0 is set once in the constructor and never reassigned.
			/// </summary>
			Java.Util.Calendar p0;
			/// <summary>
			/// P0 is read-only, so handlers cannot replace the Calendar seen by later handlers,
			/// though they share the same object.
			/// </summary>
			public global::Java.Util.Calendar P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// The Register name gives the Java class that Java code sees for this implementor. Calls
		/// to its onEmptyViewClicked reach the managed method below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_EmptyViewClickListenerImplementor")]
		internal sealed class IEmptyViewClickListenerImplementor
			: global::Java.Lang.Object, IEmptyViewClickListener {

			/// <summary>
			/// sender is set once in the constructor and passed as the first argument to every
			/// handler call.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java peer is created by class name with a no-argument constructor. sender is
			/// stored to be handed to every handler.
			/// </summary>
			public IEmptyViewClickListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_EmptyViewClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// FinishCreateInstance completes Java construction now that the managed handle is
				// set.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				// The sender is stored after FinishCreateInstance. A callback that arrived during
				// Java construction would see it still null.
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler is a multicast delegate. The events add and remove subscribers with += and
			/// -=, and null means there are none.
			/// </summary>
			public EventHandler<EmptyViewClickEventArgs> Handler;
#pragma warning restore 0649

			public void OnEmptyViewClicked (global::Java.Util.Calendar p0)
			{
				// Handler is copied first so that an unsubscribe on another thread between the
				// check and the call cannot leave a null delegate to invoke.
				var h = Handler;
				// With no handlers attached, the click is dropped silently.
				if (h != null)
					h (sender, new WeekView.EmptyViewClickEventArgs (p0));
			}

			/// <summary>
			/// __IsEmpty is passed to RemoveEventHandler as a predicate. A true result triggers
			/// clearing the Java listener.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListenerImplementor value)
			{
				// RemoveEventHandler uses this to decide when the Java listener can be cleared.
				return value.Handler == null;
			}
		}


		// Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EmptyViewLongPressListener']"
		[Register ("com/taltetix/weekview/WeekView$EmptyViewLongPressListener", "", "Com.Taltetix.Weekview.WeekView/IEmptyViewLongPressListenerInvoker")]
		public interface IEmptyViewLongPressListener : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EmptyViewLongPressListener']/method[@name='onEmptyViewLongPress' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
			[Register ("onEmptyViewLongPress", "(Ljava/util/Calendar;)V", "GetOnEmptyViewLongPress_Ljava_util_Calendar_Handler:Com.Taltetix.Weekview.WeekView/IEmptyViewLongPressListenerInvoker, AndroidWeekView")]
			void OnEmptyViewLongPress (global::Java.Util.Calendar p0);
		}

		[global::Android.Runtime.Register ("com/taltetix/weekview/WeekView$EmptyViewLongPressListener", DoNotGenerateAcw=true)]
		internal partial class IEmptyViewLongPressListenerInvoker : global::Java.Lang.Object, IEmptyViewLongPressListener {

			/// <summary>
			/// The interface class is resolved once at type initialization and used by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/taltetix/weekview/WeekView$EmptyViewLongPressListener");

			/// <summary>
			/// ThresholdClass returns the concrete class of the wrapped object, captured in the
			/// constructor.
			/// </summary>
			protected override IntPtr ThresholdClass {
				// The value is the instance's global class reference.
				get { return class_ref; }
			}

			/// <summary>
			/// ThresholdType names the invoker itself.
			/// </summary>
			protected override global::System.Type ThresholdType {
				// typeof refers to the invoker type.
				get { return typeof (IEmptyViewLongPressListenerInvoker); }
			}

			/// <summary>
			/// class_ref holds a global reference to the wrapped object's class. Dispose deletes
			/// it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// GetObject converts a handle to IEmptyViewLongPressListener with the caller's chosen
			/// ownership.
			/// </summary>
			public static IEmptyViewLongPressListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// The work is delegated to Java.Lang.Object.GetObject.
				return global::Java.Lang.Object.GetObject<IEmptyViewLongPressListener> (handle, transfer);
			}

			/// <summary>
			/// Validate runs in the constructor initializer, before the base class takes the
			/// handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Objects that do not implement the Java interface are rejected before they are
				// wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.taltetix.weekview.WeekView.EmptyViewLongPressListener"));
				// The handle is passed back unchanged for the base constructor.
				return handle;
			}

			/// <summary>
			/// Dispose frees the class reference before the base class disposes the handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The global class reference is released once and then zeroed, so a repeated
				// Dispose does not delete it twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Clearing the field makes a second Dispose skip the delete.
				this.class_ref = IntPtr.Zero;
				// The base Dispose runs after the invoker's own cleanup.
				base.Dispose (disposing);
			}

			/// <summary>
			/// The constructor validates the handle, wraps it, and records the concrete class.
			/// </summary>
			public IEmptyViewLongPressListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference is held globally, and the temporary local reference is freed
				// straight away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// cb_onEmptyViewLongPress_... caches the delegate for onEmptyViewLongPress.
			/// </summary>
			static Delegate cb_onEmptyViewLongPress_Ljava_util_Calendar_;
#pragma warning disable 0169
			/// <summary>
			/// This getter is named, together with the invoker type, in the interface method's
			/// Register attribute.
			/// </summary>
			static Delegate GetOnEmptyViewLongPress_Ljava_util_Calendar_Handler ()
			{
				// The delegate is created only when the field is null.
				if (cb_onEmptyViewLongPress_Ljava_util_Calendar_ == null)
					cb_onEmptyViewLongPress_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnEmptyViewLongPress_Ljava_util_Calendar_);
				// The cached delegate is returned.
				return cb_onEmptyViewLongPress_Ljava_util_Calendar_;
			}

			/// <summary>
			/// Java calls this for onEmptyViewLongPress on an object backed by a managed
			/// implementation.
			/// </summary>
			static void n_OnEmptyViewLongPress_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// The interface is resolved from the borrowed this-handle without taking
				// ownership.
				global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Calendar is wrapped without ownership of native_p0.
				global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The interface call reaches the implementor's Handler when the object is an
				// IEmptyViewLongPressListenerImplementor.
				__this.OnEmptyViewLongPress (p0);
			}
#pragma warning restore 0169

			IntPtr id_onEmptyViewLongPress_Ljava_util_Calendar_;
		}

		/// <summary>
		/// EmptyViewLongPressEventArgs carries the Calendar passed to onEmptyViewLongPress.
		/// </summary>
		public class EmptyViewLongPressEventArgs : global::System.EventArgs {
			/// <summary>
			/// The constructor keeps the reference it is given, with no copy.
			/// </summary>
			public EmptyViewLongPressEventArgs (global::Java.Util.Calendar p0) {this.p0 = p0;}
			/// <summary>
			/// p0 is set once and never changed.
			/// </summary>
			Java.Util.Calendar p0;
			/// <summary>
			/// P0 is read-only for handlers.
			/// </summary>
			public global::Java.Util.Calendar P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// The Register name gives the Java class that Java sees for this implementor.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_EmptyViewLongPressListenerImplementor")]
		internal sealed class IEmptyViewLongPressListenerImplementor
			: global::Java.Lang.Object, IEmptyViewLongPressListener {

			/// <summary>
			/// sender is fixed at construction and passed to every long-press handler.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java peer is created by class name with a no-argument constructor, and the
			/// sender is kept for later callbacks.
			/// </summary>
			public IEmptyViewLongPressListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_EmptyViewLongPressListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// The Java constructor runs once the managed handle is set.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				// The sender is stored only after Java construction has finished.
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler collects the EmptyViewLongPress subscribers. Null means none are attached.
			/// </summary>
			public EventHandler<EmptyViewLongPressEventArgs> Handler;
#pragma warning restore 0649

			/// <summary>
			/// Called from Java through the interface for each long press on an empty area, this
			/// raises the managed event.
			/// </summary>
			public void OnEmptyViewLongPress (global::Java.Util.Calendar p0)
			{
				// Handler is copied so the null check and the call see the same delegate.
				var h = Handler;
				// With no handlers attached, the long press is ignored.
				if (h != null)
					h (sender, new WeekView.EmptyViewLongPressEventArgs (p0));
			}

			/// <summary>
			/// This reports whether Handler is null, which is the test RemoveEventHandler uses
			/// before clearing the Java listener.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListenerImplementor value)
			{
				// RemoveEventHandler uses this to decide whether to clear the Java listener.
				return value.Handler == null;
			}
		}


		// Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EventClickListener']"
		[Register ("com/taltetix/weekview/WeekView$EventClickListener", "", "Com.Taltetix.Weekview.WeekView/IEventClickListenerInvoker")]
		public interface IEventClickListener : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EventClickListener']/method[@name='onEventClick' and count(parameter)=2 and parameter[1][@type='com.taltetix.weekview.WeekViewEvent'] and parameter[2][@type='android.graphics.RectF']]"
			[Register ("onEventClick", "(Lcom/taltetix/weekview/WeekViewEvent;Landroid/graphics/RectF;)V", "GetOnEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_Handler:Com.Taltetix.Weekview.WeekView/IEventClickListenerInvoker, AndroidWeekView")]
			void OnEventClick (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1);
		}

		[global::Android.Runtime.Register ("com/taltetix/weekview/WeekView$EventClickListener", DoNotGenerateAcw=true)]
		internal partial class IEventClickListenerInvoker : global::Java.Lang.Object, IEventClickListener {

			/// <summary>
			/// The interface class is resolved once and used by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/taltetix/weekview/WeekView$EventClickListener");

			/// <summary>
			/// ThresholdClass returns the concrete class recorded in the constructor.
			/// </summary>
			protected override IntPtr ThresholdClass {
				// The value is the instance's global class reference.
				get { return class_ref; }
			}

			/// <summary>
			/// ThresholdType names the invoker itself.
			/// </summary>
			protected override global::System.Type ThresholdType {
				// typeof refers to the invoker type.
				get { return typeof (IEventClickListenerInvoker); }
			}

			/// <summary>
			/// class_ref holds a global reference to the wrapped object's class until Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// GetObject converts a handle to IEventClickListener with the requested ownership.
			/// </summary>
			public static IEventClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// The conversion is delegated to Java.Lang.Object.GetObject.
				return global::Java.Lang.Object.GetObject<IEventClickListener> (handle, transfer);
			}

			/// <summary>
			/// Validate runs before the base constructor takes the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Objects that do not implement the Java interface are rejected before they are
				// wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.taltetix.weekview.WeekView.EventClickListener"));
				// The handle is passed on unchanged.
				return handle;
			}

			/// <summary>
			/// Dispose frees the class reference, then lets the base class dispose the handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The global class reference is released once and then zeroed.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field makes a repeated Dispose skip the delete.
				this.class_ref = IntPtr.Zero;
				// The base Dispose runs last.
				base.Dispose (disposing);
			}

			/// <summary>
			/// The constructor validates, wraps, and records the concrete class.
			/// </summary>
			public IEventClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference is held globally, and the temporary local reference is freed
				// straight away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// cb_onEventClick_... caches the delegate for onEventClick, which takes two object
			/// handles.
			/// </summary>
			static Delegate cb_onEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_;
#pragma warning disable 0169
			/// <summary>
			/// This getter is named in the interface method's Register attribute together with the
			/// invoker type.
			/// </summary>
			static Delegate GetOnEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_Handler ()
			{
				// The delegate is built on the first request only.
				if (cb_onEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ == null)
					cb_onEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_);
				// The cached delegate is returned.
				return cb_onEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_;
			}

			/// <summary>
			/// native_p0 is the clicked event and native_p1 its RectF, both as raw handles from
			/// Java.
			/// </summary>
			static void n_OnEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// The interface is resolved from the borrowed this-handle.
				global::Com.Taltetix.Weekview.WeekView.IEventClickListener __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The event argument is wrapped without ownership, since the JNI frame still holds
				// it.
				global::Com.Taltetix.Weekview.WeekViewEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The RectF is wrapped without ownership, because the JNI frame owns it.
				global::Android.Graphics.RectF p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p1, JniHandleOwnership.DoNotTransfer);
				// The interface call reaches the implementor's Handler when this is an
				// IEventClickListenerImplementor.
				__this.OnEventClick (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_;
		}

		/// <summary>
		/// P0 is the clicked event and P1 is the RectF passed along with it, both exactly as
		/// received.
		/// </summary>
		public class EventClickEventArgs : global::System.EventArgs {
			/// <summary>
			/// Both references are stored as given, with no copy and no null check.
			/// </summary>
			public EventClickEventArgs (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1) {this.p0 = p0; this.p1 = p1;}
			/// <summary>
			/// p0 is set once in the constructor.
			/// </summary>
			Com.Taltetix.Weekview.WeekViewEvent p0;
			/// <summary>
			/// P0 is read-only.
			/// </summary>
			public global::Com.Taltetix.Weekview.WeekViewEvent P0 {
				get { return p0; }
			}
			/// <summary>
			/// p1 is set once in the constructor.
			/// </summary>
			Android.Graphics.RectF p1;
			/// <summary>
			/// P1 is read-only. Handlers share the same RectF object.
			/// </summary>
			public global::Android.Graphics.RectF P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// The Register name gives the Java class that Java sees for this implementor.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_EventClickListenerImplementor")]
		internal sealed class IEventClickListenerImplementor
			: global::Java.Lang.Object, IEventClickListener {

			/// <summary>
			/// sender is set at construction and passed to every click handler.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java peer is created with a no-argument constructor, and the sender is kept.
			/// </summary>
			public IEventClickListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_EventClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Java construction finishes after the managed handle is set.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				// The sender is stored after Java construction.
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler collects EventClick subscribers. Null means none.
			/// </summary>
			public EventHandler<EventClickEventArgs> Handler;
#pragma warning restore 0649

			/// <summary>
			/// Java calls this through the interface for each event click, and it raises
			/// EventClick.
			/// </summary>
			public void OnEventClick (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1)
			{
				// Handler is copied so that an unsubscribe racing with the click cannot cause a
				// null invocation.
				var h = Handler;
				// With no subscriber, the click is dropped.
				if (h != null)
					h (sender, new WeekView.EventClickEventArgs (p0, p1));
			}

			/// <summary>
			/// RemoveEventHandler uses this to decide when to clear the Java click listener.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Taltetix.Weekview.WeekView.IEventClickListenerImplementor value)
			{
				// Handler being null means the last subscriber has gone.
				return value.Handler == null;
			}
		}


		// Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EventLongPressListener']"
		[Register ("com/taltetix/weekview/WeekView$EventLongPressListener", "", "Com.Taltetix.Weekview.WeekView/IEventLongPressListenerInvoker")]
		public interface IEventLongPressListener : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EventLongPressListener']/method[@name='onEventLongPress' and count(parameter)=2 and parameter[1][@type='com.taltetix.weekview.WeekViewEvent'] and parameter[2][@type='android.graphics.RectF']]"
			[Register ("onEventLongPress", "(Lcom/taltetix/weekview/WeekViewEvent;Landroid/graphics/RectF;)V", "GetOnEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_Handler:Com.Taltetix.Weekview.WeekView/IEventLongPressListenerInvoker, AndroidWeekView")]
			void OnEventLongPress (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1);
		}

		[global::Android.Runtime.Register ("com/taltetix/weekview/WeekView$EventLongPressListener", DoNotGenerateAcw=true)]
		internal partial class IEventLongPressListenerInvoker : global::Java.Lang.Object, IEventLongPressListener {

			/// <summary>
			/// The interface class is resolved once and used by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/taltetix/weekview/WeekView$EventLongPressListener");

			/// <summary>
			/// ThresholdClass returns the concrete class captured in the constructor.
			/// </summary>
			protected override IntPtr ThresholdClass {
				// The value is the instance's global class reference.
				get { return class_ref; }
			}

			/// <summary>
			/// ThresholdType names the invoker itself.
			/// </summary>
			protected override global::System.Type ThresholdType {
				// typeof refers to the invoker type.
				get { return typeof (IEventLongPressListenerInvoker); }
			}

			/// <summary>
			/// class_ref holds a global class reference, freed by Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// GetObject converts a handle to IEventLongPressListener with the requested ownership.
			/// </summary>
			public static IEventLongPressListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// The conversion is delegated to Java.Lang.Object.GetObject.
				return global::Java.Lang.Object.GetObject<IEventLongPressListener> (handle, transfer);
			}

			/// <summary>
			/// Validate runs in the constructor initializer, before wrapping.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Objects that do not implement the Java interface are rejected before they are
				// wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.taltetix.weekview.WeekView.EventLongPressListener"));
				// The handle is passed on unchanged.
				return handle;
			}

			/// <summary>
			/// Dispose frees the class reference before the base class cleanup.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The global class reference is released once and then zeroed.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Clearing the field makes a repeated Dispose skip the delete.
				this.class_ref = IntPtr.Zero;
				// The base Dispose runs last.
				base.Dispose (disposing);
			}

			/// <summary>
			/// The constructor validates, wraps, and records the concrete class.
			/// </summary>
			public IEventLongPressListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference is held globally, and the temporary local reference is freed
				// straight away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// cb_onEventLongPress_... caches the delegate for onEventLongPress with two object
			/// arguments.
			/// </summary>
			static Delegate cb_onEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_;
#pragma warning disable 0169
			/// <summary>
			/// This getter is named in the interface method's Register attribute.
			/// </summary>
			static Delegate GetOnEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_Handler ()
			{
				// The delegate is built when the field is still null.
				if (cb_onEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ == null)
					cb_onEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_);
				// The cached delegate is returned.
				return cb_onEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_;
			}

			/// <summary>
			/// native_p0 and native_p1 are the event and its RectF as raw handles.
			/// </summary>
			static void n_OnEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// The interface is resolved from the borrowed handle.
				global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The event is wrapped without ownership.
				global::Com.Taltetix.Weekview.WeekViewEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The RectF is wrapped without ownership as well.
				global::Android.Graphics.RectF p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p1, JniHandleOwnership.DoNotTransfer);
				// The interface call reaches the implementor's Handler for managed listeners.
				__this.OnEventLongPress (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_;
		}

		/// <summary>
		/// EventLongPressEventArgs carries the long-pressed event and the RectF passed with it.
		/// </summary>
		public class EventLongPressEventArgs : global::System.EventArgs {
			/// <summary>
			/// Both references are stored as given.
			/// </summary>
			public EventLongPressEventArgs (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1) {this.p0 = p0; this.p1 = p1;}
			/// <summary>
			/// p0 is set once.
			/// </summary>
			Com.Taltetix.Weekview.WeekViewEvent p0;
			/// <summary>
			/// P0 is read-only.
			/// </summary>
			public global::Com.Taltetix.Weekview.WeekViewEvent P0 {
				get { return p0; }
			}
			/// <summary>
			/// p1 is set once.
			/// </summary>
			Android.Graphics.RectF p1;
			/// <summary>
			/// P1 is read-only, and handlers share the same RectF.
			/// </summary>
			public global::Android.Graphics.RectF P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// The Register name gives the Java class that Java sees for this implementor.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_EventLongPressListenerImplementor")]
		internal sealed class IEventLongPressListenerImplementor
			: global::Java.Lang.Object, IEventLongPressListener {

			/// <summary>
			/// sender is set at construction and passed to every long-press handler.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java peer is created with a no-argument constructor, and the sender is kept.
			/// </summary>
			public IEventLongPressListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_EventLongPressListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Java construction finishes once the managed handle is set.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				// The sender is stored after Java construction.
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler collects EventLongPress subscribers. Null means none.
			/// </summary>
			public EventHandler<EventLongPressEventArgs> Handler;
#pragma warning restore 0649

			/// <summary>
			/// Java calls this through the interface for each event long press, and it raises
			/// EventLongPress.
			/// </summary>
			public void OnEventLongPress (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1)
			{
				// Handler is copied so the check and the invocation see the same delegate.
				var h = Handler;
				// With no subscriber, the long press is ignored.
				if (h != null)
					h (sender, new WeekView.EventLongPressEventArgs (p0, p1));
			}

			/// <summary>
			/// RemoveEventHandler uses this to decide when to clear the Java listener.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Taltetix.Weekview.WeekView.IEventLongPressListenerImplementor value)
			{
				// A null Handler means no subscribers remain.
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Every property here reads or writes the Java field directly on each access. No value is
		/// cached on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("com/taltetix/weekview/WeekView$EventRect", DoNotGenerateAcw=true)]
		public class EventRect : global::Java.Lang.Object {
			/// <summary>
			/// java_class_handle caches EventRect's Java class. The new modifier hides the
			/// inherited member of the same name.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Each access calls FindClass with the cached handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					// FindClass fills java_class_handle on the first call.
					return JNIEnv.FindClass ("com/taltetix/weekview/WeekView$EventRect", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass returns EventRect's class for nonvirtual dispatch and type checks.
			/// </summary>
			protected override IntPtr ThresholdClass {
				// The value is the class_ref lookup above.
				get { return class_ref; }
			}

			/// <summary>
			/// ThresholdType identifies exactly EventRect, so a subclass takes the subclass
			/// construction path.
			/// </summary>
			protected override global::System.Type ThresholdType {
				// A managed subclass compares unequal to this type.
				get { return typeof (EventRect); }
			}

			/// <summary>
			/// This constructor adopts an existing Java EventRect. transfer says whether the
			/// wrapper takes over the reference.
			/// </summary>
			protected EventRect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The JNI signature begins with the outer WeekView, because EventRect is an inner
			/// class whose constructor takes the enclosing instance first.
			/// </summary>
			static IntPtr id_ctor_Lcom_taltetix_weekview_WeekView_Lcom_taltetix_weekview_WeekViewEvent_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView.EventRect']/constructor[@name='WeekView.EventRect' and count(parameter)=3 and parameter[1][@type='com.taltetix.weekview.WeekViewEvent'] and parameter[2][@type='com.taltetix.weekview.WeekViewEvent'] and parameter[3][@type='android.graphics.RectF']]"
			[Register (".ctor", "(Lcom/taltetix/weekview/WeekView;Lcom/taltetix/weekview/WeekViewEvent;Lcom/taltetix/weekview/WeekViewEvent;Landroid/graphics/RectF;)V", "")]
			protected unsafe EventRect (global::Com.Taltetix.Weekview.WeekView __self, global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Com.Taltetix.Weekview.WeekViewEvent p1, global::Android.Graphics.RectF p2)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means a Java peer already exists, so no second one is created.
				if (Handle != IntPtr.Zero)
					return;

				// A subclass is created through its own Java type so that its overrides stay
				// reachable.
				if (GetType () != typeof (EventRect)) {
					// A subclass's own Java type is allocated with the four-argument signature,
					// the enclosing view first.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/taltetix/weekview/WeekView;Lcom/taltetix/weekview/WeekViewEvent;Lcom/taltetix/weekview/WeekViewEvent;Landroid/graphics/RectF;)V", new JValue (__self), new JValue (p0), new JValue (p1), new JValue (p2)),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs with the same four arguments, in the same order.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/taltetix/weekview/WeekView;Lcom/taltetix/weekview/WeekViewEvent;Lcom/taltetix/weekview/WeekViewEvent;Landroid/graphics/RectF;)V", new JValue (__self), new JValue (p0), new JValue (p1), new JValue (p2));
					// Returning skips the exact-EventRect allocation below.
					return;
				}

				// The constructor id is cached after the first exact-EventRect construction.
				if (id_ctor_Lcom_taltetix_weekview_WeekView_Lcom_taltetix_weekview_WeekViewEvent_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ == IntPtr.Zero)
					id_ctor_Lcom_taltetix_weekview_WeekView_Lcom_taltetix_weekview_WeekViewEvent_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/taltetix/weekview/WeekView;Lcom/taltetix/weekview/WeekViewEvent;Lcom/taltetix/weekview/WeekViewEvent;Landroid/graphics/RectF;)V");
				// The plain Java EventRect is allocated with __self as the enclosing instance, and
				// the wrapper takes the local reference.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_taltetix_weekview_WeekView_Lcom_taltetix_weekview_WeekViewEvent_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_, new JValue (__self), new JValue (p0), new JValue (p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor body runs after the handle is set.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_taltetix_weekview_WeekView_Lcom_taltetix_weekview_WeekViewEvent_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_, new JValue (__self), new JValue (p0), new JValue (p1), new JValue (p2));
			}

			/// <summary>
			/// Cached field id for the float field bottom.
			/// </summary>
			static IntPtr bottom_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView.EventRect']/field[@name='bottom']"
			[Register ("bottom")]
			public float Bottom {
				// Each read resolves the field id on first use and then reads the float through
				// JNI.
				get {
					// The field id is looked up once, with the F signature for float.
					if (bottom_jfieldId == IntPtr.Zero)
						bottom_jfieldId = JNIEnv.GetFieldID (class_ref, "bottom", "F");
					// Each read crosses JNI. Callers reading in a loop pay that cost every time.
					return JNIEnv.GetFloatField (Handle, bottom_jfieldId);
				}
				// Writes go straight to the Java field, with no managed copy kept.
				set {
					// The same cached field id serves both the getter and the setter.
					if (bottom_jfieldId == IntPtr.Zero)
						bottom_jfieldId = JNIEnv.GetFieldID (class_ref, "bottom", "F");
					// The float is written through JNIEnv.SetField.
					try {
						JNIEnv.SetField (Handle, bottom_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached field id for the object field event.
			/// </summary>
			static IntPtr event_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView.EventRect']/field[@name='event']"
			[Register ("event")]
			public global::Com.Taltetix.Weekview.WeekViewEvent Event {
				// Each read fetches the current WeekViewEvent from the Java field.
				get {
					// The field id is resolved once with the WeekViewEvent signature.
					if (event_jfieldId == IntPtr.Zero)
						event_jfieldId = JNIEnv.GetFieldID (class_ref, "event", "Lcom/taltetix/weekview/WeekViewEvent;");
					// GetObjectField returns a local reference, which the wrapper takes over.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, event_jfieldId);
					// GetObject returns a wrapper for the event, taking over the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Writing converts the managed event to a local JNI handle, stores it, and then
				// frees the temporary reference.
				set {
					// The same cached field id is used here as in the getter.
					if (event_jfieldId == IntPtr.Zero)
						event_jfieldId = JNIEnv.GetFieldID (class_ref, "event", "Lcom/taltetix/weekview/WeekViewEvent;");
					// The local reference made for the assignment is deleted in finally, so it is
					// released even if SetField throws.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					// The Java field keeps its own reference to the object, so deleting the local
					// reference afterwards does not detach it.
					try {
						JNIEnv.SetField (Handle, event_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached field id for the float field left.
			/// </summary>
			static IntPtr left_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView.EventRect']/field[@name='left']"
			[Register ("left")]
			public float Left {
				// Each read crosses JNI for the current float value.
				get {
					// The field id is looked up once, with the F signature.
					if (left_jfieldId == IntPtr.Zero)
						left_jfieldId = JNIEnv.GetFieldID (class_ref, "left", "F");
					// GetFloatField returns the value as stored in the Java object.
					return JNIEnv.GetFloatField (Handle, left_jfieldId);
				}
				// Writes go straight to the Java field.
				set {
					// The getter and setter share the cached field id.
					if (left_jfieldId == IntPtr.Zero)
						left_jfieldId = JNIEnv.GetFieldID (class_ref, "left", "F");
					// The float is stored with SetField.
					try {
						JNIEnv.SetField (Handle, left_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached field id for the object field originalEvent.
			/// </summary>
			static IntPtr originalEvent_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView.EventRect']/field[@name='originalEvent']"
			[Register ("originalEvent")]
			public global::Com.Taltetix.Weekview.WeekViewEvent OriginalEvent {
				// Each read fetches the current original event from Java.
				get {
					// The field id is resolved once with the WeekViewEvent signature.
					if (originalEvent_jfieldId == IntPtr.Zero)
						originalEvent_jfieldId = JNIEnv.GetFieldID (class_ref, "originalEvent", "Lcom/taltetix/weekview/WeekViewEvent;");
					// GetObjectField returns a local reference to the field's value.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, originalEvent_jfieldId);
					// The wrapper takes over that local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Writing converts the value to a temporary local handle and stores it in the Java
				// field.
				set {
					// The cached field id is shared with the getter.
					if (originalEvent_jfieldId == IntPtr.Zero)
						originalEvent_jfieldId = JNIEnv.GetFieldID (class_ref, "originalEvent", "Lcom/taltetix/weekview/WeekViewEvent;");
					// The temporary local reference is freed in finally whether or not the set
					// succeeds.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					// The Java field holds its own reference after SetField, so the temporary can
					// then be deleted.
					try {
						JNIEnv.SetField (Handle, originalEvent_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached field id for the object field rectF.
			/// </summary>
			static IntPtr rectF_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView.EventRect']/field[@name='rectF']"
			[Register ("rectF")]
			public global::Android.Graphics.RectF RectF {
				// Each read returns a wrapper over the RectF the Java object holds now. Changing
				// that RectF changes the one Java uses.
				get {
					// The field id is resolved once with the RectF signature.
					if (rectF_jfieldId == IntPtr.Zero)
						rectF_jfieldId = JNIEnv.GetFieldID (class_ref, "rectF", "Landroid/graphics/RectF;");
					// GetObjectField returns a local reference to the RectF.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, rectF_jfieldId);
					// The wrapper takes over the local reference.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Writing replaces the Java field with the given RectF's handle.
				set {
					// The cached field id is shared with the getter.
					if (rectF_jfieldId == IntPtr.Zero)
						rectF_jfieldId = JNIEnv.GetFieldID (class_ref, "rectF", "Landroid/graphics/RectF;");
					// The temporary local reference is freed in finally whether or not the set
					// succeeds.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					// After SetField the Java field holds its own reference, so the temporary
					// local reference can be released.
					try {
						JNIEnv.SetField (Handle, rectF_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached field id for the float field top.
			/// </summary>
			static IntPtr top_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView.EventRect']/field[@name='top']"
			[Register ("top")]
			public float Top {
				// Each read fetches the float from Java.
				get {
					// The field id is looked up once.
					if (top_jfieldId == IntPtr.Zero)
						top_jfieldId = JNIEnv.GetFieldID (class_ref, "top", "F");
					// The value is returned exactly as stored in Java.
					return JNIEnv.GetFloatField (Handle, top_jfieldId);
				}
				// Writes go straight to the Java field.
				set {
					// The cached field id is shared with the getter.
					if (top_jfieldId == IntPtr.Zero)
						top_jfieldId = JNIEnv.GetFieldID (class_ref, "top", "F");
					// SetField stores the float.
					try {
						JNIEnv.SetField (Handle, top_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached field id for the float field width.
			/// </summary>
			static IntPtr width_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView.EventRect']/field[@name='width']"
			[Register ("width")]
			public float Width {
				// Each read crosses JNI to fetch width.
				get {
					// The field id is resolved once, with the F signature.
					if (width_jfieldId == IntPtr.Zero)
						width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "F");
					// GetFloatField returns the stored float.
					return JNIEnv.GetFloatField (Handle, width_jfieldId);
				}
				// Writes update the Java field directly.
				set {
					// The getter and setter share the cached field id.
					if (width_jfieldId == IntPtr.Zero)
						width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "F");
					// SetField stores the new float.
					try {
						JNIEnv.SetField (Handle, width_jfieldId, value);
					} finally {
					}
				}
			}
		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.MonthChangeListener']"
		[Register ("com/taltetix/weekview/WeekView$MonthChangeListener", "", "Com.Taltetix.Weekview.WeekView/IMonthChangeListenerInvoker")]
		public interface IMonthChangeListener : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.MonthChangeListener']/method[@name='onMonthChange' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register ("onMonthChange", "(II)Ljava/util/List;", "GetOnMonthChange_IIHandler:Com.Taltetix.Weekview.WeekView/IMonthChangeListenerInvoker, AndroidWeekView")]
			global::System.Collections.Generic.IList<global::Com.Taltetix.Weekview.WeekViewEvent> OnMonthChange (int p0, int p1);

		}

		[global::Android.Runtime.Register ("com/taltetix/weekview/WeekView$MonthChangeListener", DoNotGenerateAcw=true)]
		internal partial class IMonthChangeListenerInvoker : global::Java.Lang.Object, IMonthChangeListener {

			/// <summary>
			/// The interface class is resolved once and used by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/taltetix/weekview/WeekView$MonthChangeListener");

			/// <summary>
			/// ThresholdClass returns the concrete class of the wrapped listener.
			/// </summary>
			protected override IntPtr ThresholdClass {
				// The value is the instance's global class reference.
				get { return class_ref; }
			}

			/// <summary>
			/// ThresholdType names the invoker itself.
			/// </summary>
			protected override global::System.Type ThresholdType {
				// typeof refers to the invoker type.
				get { return typeof (IMonthChangeListenerInvoker); }
			}

			/// <summary>
			/// class_ref holds a global class reference, freed by Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// GetObject converts a handle to IMonthChangeListener with the requested ownership.
			/// </summary>
			public static IMonthChangeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// The conversion is delegated to Java.Lang.Object.GetObject.
				return global::Java.Lang.Object.GetObject<IMonthChangeListener> (handle, transfer);
			}

			/// <summary>
			/// Validate runs before the base constructor takes the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Objects that do not implement the Java interface are rejected before they are
				// wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.taltetix.weekview.WeekView.MonthChangeListener"));
				// The handle is passed on unchanged.
				return handle;
			}

			/// <summary>
			/// Dispose frees the class reference before the base class cleanup.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The global class reference is released once and then zeroed.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field makes a repeated Dispose skip the delete.
				this.class_ref = IntPtr.Zero;
				// The base Dispose runs last.
				base.Dispose (disposing);
			}

			/// <summary>
			/// The constructor validates, wraps, and records the concrete class.
			/// </summary>
			public IMonthChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference is held globally, and the temporary local reference is freed
				// straight away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// cb_onMonthChange_II caches the delegate for onMonthChange, which takes two ints and
			/// returns a list handle.
			/// </summary>
			static Delegate cb_onMonthChange_II;
#pragma warning disable 0169
			/// <summary>
			/// This getter is named in the interface method's Register attribute.
			/// </summary>
			static Delegate GetOnMonthChange_IIHandler ()
			{
				// The delegate's Func signature returns IntPtr, because the list crosses JNI as a
				// handle.
				if (cb_onMonthChange_II == null)
					cb_onMonthChange_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_OnMonthChange_II);
				// The cached delegate is returned.
				return cb_onMonthChange_II;
			}

			/// <summary>
			/// p0 and p1 are the two ints from Java, passed on unchanged to OnMonthChange.
			/// </summary>
			static IntPtr n_OnMonthChange_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				// The interface is resolved from the borrowed this-handle.
				global::Com.Taltetix.Weekview.WeekView.IMonthChangeListener __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IMonthChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed list is converted to a Java list handle for the Java caller, which
				// owns the returned local reference.
				return global::Android.Runtime.JavaList<global::Com.Taltetix.Weekview.WeekViewEvent>.ToLocalJniHandle (__this.OnMonthChange (p0, p1));
			}
#pragma warning restore 0169

			IntPtr id_onMonthChange_II;
		}

		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_MonthChangeListenerImplementor")]
		internal sealed class IMonthChangeListenerImplementor
			: global::Java.Lang.Object, IMonthChangeListener {

			/// <summary>
			/// Unlike the other implementors, this one takes no sender, because MonthChangeHandler
			/// receives only the two ints.
			/// </summary>
			public IMonthChangeListenerImplementor ()
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_MonthChangeListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// The Java constructor runs once the handle is set. No sender is stored for this
				// implementor.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler is the single MonthChangeHandler set through the MonthChange property. A new
			/// assignment replaces it.
			/// </summary>
			public MonthChangeHandler Handler;
#pragma warning restore 0649

			/// <summary>
			/// Java calls this through the interface to ask for the events for the given pair of
			/// ints.
			/// </summary>
			public global::System.Collections.Generic.IList<global::Com.Taltetix.Weekview.WeekViewEvent> OnMonthChange (int p0, int p1)
			{
				// Handler is read once so that the null check and the call use the same delegate.
				var h = Handler;
				// With no handler, null is returned instead of an empty list.
				return h != null ? h (p0, p1) : default (global::System.Collections.Generic.IList<global::Com.Taltetix.Weekview.WeekViewEvent>);
			}

			/// <summary>
			/// This is the same emptiness test the other implementors have, here applied to the
			/// single MonthChange handler.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Taltetix.Weekview.WeekView.IMonthChangeListenerImplementor value)
			{
				// This reports whether no MonthChange handler is set.
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.ScrollListener']"
		[Register ("com/taltetix/weekview/WeekView$ScrollListener", "", "Com.Taltetix.Weekview.WeekView/IScrollListenerInvoker")]
		public interface IScrollListener : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.ScrollListener']/method[@name='onFirstVisibleDayChanged' and count(parameter)=2 and parameter[1][@type='java.util.Calendar'] and parameter[2][@type='java.util.Calendar']]"
			[Register ("onFirstVisibleDayChanged", "(Ljava/util/Calendar;Ljava/util/Calendar;)V", "GetOnFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_Handler:Com.Taltetix.Weekview.WeekView/IScrollListenerInvoker, AndroidWeekView")]
			void OnFirstVisibleDayChanged (global::Java.Util.Calendar p0, global::Java.Util.Calendar p1);
		}

		[global::Android.Runtime.Register ("com/taltetix/weekview/WeekView$ScrollListener", DoNotGenerateAcw=true)]
		internal partial class IScrollListenerInvoker : global::Java.Lang.Object, IScrollListener {

			/// <summary>
			/// The interface class is resolved once and used by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/taltetix/weekview/WeekView$ScrollListener");

			/// <summary>
			/// ThresholdClass returns the concrete class of the wrapped listener.
			/// </summary>
			protected override IntPtr ThresholdClass {
				// The value is the instance's global class reference.
				get { return class_ref; }
			}

			/// <summary>
			/// ThresholdType names the invoker itself.
			/// </summary>
			protected override global::System.Type ThresholdType {
				// typeof refers to the invoker type.
				get { return typeof (IScrollListenerInvoker); }
			}

			/// <summary>
			/// class_ref holds a global class reference, freed by Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// GetObject converts a handle to IScrollListener with the requested ownership.
			/// </summary>
			public static IScrollListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// The conversion is delegated to Java.Lang.Object.GetObject.
				return global::Java.Lang.Object.GetObject<IScrollListener> (handle, transfer);
			}

			/// <summary>
			/// Validate runs before the base constructor takes the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Objects that do not implement the Java interface are rejected before they are
				// wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.taltetix.weekview.WeekView.ScrollListener"));
				// The handle is passed on unchanged.
				return handle;
			}

			/// <summary>
			/// Dispose frees the class reference before the base class cleanup.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The global class reference is released once and then zeroed.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field makes a repeated Dispose skip the delete.
				this.class_ref = IntPtr.Zero;
				// The base Dispose runs last.
				base.Dispose (disposing);
			}

			/// <summary>
			/// The constructor validates, wraps, and records the concrete class.
			/// </summary>
			public IScrollListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference is held globally, and the temporary local reference is freed
				// straight away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// cb_onFirstVisibleDayChanged_... caches the delegate for the two-Calendar callback.
			/// </summary>
			static Delegate cb_onFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_;
#pragma warning disable 0169
			/// <summary>
			/// This getter is named in the interface method's Register attribute.
			/// </summary>
			static Delegate GetOnFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_Handler ()
			{
				// The delegate is built on the first request.
				if (cb_onFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_ == null)
					cb_onFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_);
				// The cached delegate is returned.
				return cb_onFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_;
			}

			/// <summary>
			/// native_p0 and native_p1 are the two Calendar handles, in the order Java passed them.
			/// </summary>
			static void n_OnFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// The interface is resolved from the borrowed handle.
				global::Com.Taltetix.Weekview.WeekView.IScrollListener __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IScrollListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The first Calendar is wrapped without ownership.
				global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The second Calendar is wrapped without ownership as well.
				global::Java.Util.Calendar p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p1, JniHandleOwnership.DoNotTransfer);
				// The interface call reaches the Scroll implementor's Handler for managed
				// listeners.
				__this.OnFirstVisibleDayChanged (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_;
		}

		/// <summary>
		/// The two ints are passed through unchanged from onMonthChange.
		/// </summary>
		public delegate global::System.Collections.Generic.IList<global::Com.Taltetix.Weekview.WeekViewEvent> MonthChangeHandler (int p0, int p1);

		/// <summary>
		/// P0 and P1 are the two Calendars from onFirstVisibleDayChanged, in the same order.
		/// </summary>
		public class ScrollEventArgs : global::System.EventArgs {
			/// <summary>
			/// Both Calendar references are stored as given.
			/// </summary>
			public ScrollEventArgs (global::Java.Util.Calendar p0, global::Java.Util.Calendar p1) {this.p0 = p0; this.p1 = p1;}
			/// <summary>
			/// p0 is set once.
			/// </summary>
			Java.Util.Calendar p0;
			/// <summary>
			/// P0 is read-only.
			/// </summary>
			public global::Java.Util.Calendar P0 {
				get { return p0; }
			}
			/// <summary>
			/// p1 is set once.
			/// </summary>
			Java.Util.Calendar p1;
			/// <summary>
			/// P1 is read-only, and handlers share the same Calendar objects.
			/// </summary>
			public global::Java.Util.Calendar P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// The Register name gives the Java class that Java sees for this implementor.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_ScrollListenerImplementor")]
		internal sealed class IScrollListenerImplementor
			: global::Java.Lang.Object, IScrollListener {

			/// <summary>
			/// sender is set at construction and passed to every Scroll handler.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java peer is created with a no-argument constructor, and the sender is kept.
			/// </summary>
			public IScrollListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_ScrollListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Java construction finishes after the handle is set.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				// The sender is stored after Java construction.
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler collects Scroll subscribers. Null means none.
			/// </summary>
			public EventHandler<ScrollEventArgs> Handler;
#pragma warning restore 0649

			/// <summary>
			/// Java calls this through the interface whenever the first visible day changes, and it
			/// raises Scroll with both Calendars.
			/// </summary>
			public void OnFirstVisibleDayChanged (global::Java.Util.Calendar p0, global::Java.Util.Calendar p1)
			{
				// Handler is copied so that a concurrent unsubscribe cannot null it between the
				// check and the call.
				var h = Handler;
				// With no subscribers, the callback is ignored.
				if (h != null)
					h (sender, new WeekView.ScrollEventArgs (p0, p1));
			}

			/// <summary>
			/// RemoveEventHandler uses this to decide when to clear the Java scroll listener.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Taltetix.Weekview.WeekView.IScrollListenerImplementor value)
			{
				// A null Handler means the last subscriber has gone.
				return value.Handler == null;
			}
		}
	}
}
