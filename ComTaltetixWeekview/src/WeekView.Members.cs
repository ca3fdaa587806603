/*
 * Adds methods to the WeekView binding that call their Java counterparts: goToDate, goToHour and
 * setOnEventClickListener. It also supplies the managed-to-Java bodies of the listener invokers.
 * Each method resolves its JNI method id once, caches it in a static or invoker field, and then
 * calls the Java method on Handle with its arguments packed as JValue. The WeekView methods choose
 * between a virtual and a nonvirtual Java call by comparing the runtime type with ThresholdType.
 * This stops a managed subclass that overrides a method and calls its base from dispatching back
 * into itself. Invokers call straight through to the Java listener they wrap.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Taltetix.Weekview {

	public partial class WeekView {

		// The method ids of the property setters (set in WeekView.cs), cached on first use.
		static IntPtr id_setColumnGap_I;
		static IntPtr id_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_;
		static IntPtr id_setDayBackgroundColor_I;
		static IntPtr id_setDayNameLength_I;
		static IntPtr id_setDefaultEventColor_I;
		static IntPtr id_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_;
		static IntPtr id_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_;
		static IntPtr id_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_;
		static IntPtr id_setEventMarginVertical_I;
		static IntPtr id_setEventPadding_I;
		static IntPtr id_setEventTextColor_I;
		static IntPtr id_setEventTextSize_I;
		static IntPtr id_setFirstDayOfWeek_I;
		static IntPtr id_setHeaderColumnBackgroundColor_I;
		static IntPtr id_setHeaderColumnPadding_I;
		static IntPtr id_setHeaderColumnTextColor_I;
		static IntPtr id_setHeaderRowBackgroundColor_I;
		static IntPtr id_setHeaderRowPadding_I;
		static IntPtr id_setHourHeight_I;
		static IntPtr id_setHourSeparatorColor_I;
		static IntPtr id_setHourSeparatorHeight_I;
		static IntPtr id_setMonthChangeListener_Lcom_taltetix_weekview_WeekView_MonthChangeListener_;
		static IntPtr id_setNumberOfVisibleDays_I;
		static IntPtr id_setOverlappingEventGap_I;
		static IntPtr id_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_;
		static IntPtr id_setTextSize_I;
		static IntPtr id_setTodayBackgroundColor_I;
		static IntPtr id_setTodayHeaderTextColor_I;
		static IntPtr id_setXScrollingSpeed_F;

		static IntPtr id_goToDate_Ljava_util_Calendar_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='goToDate' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
		[Register ("goToDate", "(Ljava/util/Calendar;)V", "GetGoToDate_Ljava_util_Calendar_Handler")]
		public virtual void GoToDate (global::Java.Util.Calendar p0)
		{
			// Resolved once against class_ref, the WeekView class itself, and shared by all
			// instances.
			if (id_goToDate_Ljava_util_Calendar_ == IntPtr.Zero)
				id_goToDate_Ljava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "goToDate", "(Ljava/util/Calendar;)V");
			try {
				// For an exact WeekView, a normal virtual call lets Java dispatch to any override.
				// For a subclass, this code is reached through the subclass's base call, so the
				// call goes nonvirtually to ThresholdClass's implementation. A virtual call would
				// land in the subclass's Java override, which calls back into the managed override
				// and loops. The nonvirtual branch looks up its method id on every call, against
				// ThresholdClass rather than class_ref.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_goToDate_Ljava_util_Calendar_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "goToDate", "(Ljava/util/Calendar;)V"), new JValue (p0));
			} finally {
			}
		}

		static IntPtr id_goToHour_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='goToHour' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("goToHour", "(D)V", "GetGoToHour_DHandler")]
		public virtual void GoToHour (double p0)
		{
			if (id_goToHour_D == IntPtr.Zero)
				id_goToHour_D = JNIEnv.GetMethodID (class_ref, "goToHour", "(D)V");
			try {
				// Same dispatch rule as GoToDate: virtual for an exact WeekView, nonvirtual to
				// ThresholdClass when a subclass reaches here through its base call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_goToHour_D, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "goToHour", "(D)V"), new JValue (p0));
			} finally {
			}
		}

		static IntPtr id_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setOnEventClickListener' and count(parameter)=1 and parameter[1][@type='com.taltetix.weekview.WeekView.EventClickListener']]"
		[Register ("setOnEventClickListener", "(Lcom/taltetix/weekview/WeekView$EventClickListener;)V", "GetSetOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_Handler")]
		public virtual void SetOnEventClickListener (global::Com.Taltetix.Weekview.WeekView.IEventClickListener p0)
		{
			if (id_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_ == IntPtr.Zero)
				id_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnEventClickListener", "(Lcom/taltetix/weekview/WeekView$EventClickListener;)V");
			try {
				// Same dispatch rule again; the listener is handed to Java as its Java object
				// through JValue, so Java code keeps whichever listener was set last by this call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnEventClickListener", "(Lcom/taltetix/weekview/WeekView$EventClickListener;)V"), new JValue (p0));
			} finally {
			}
		}

		internal partial class IEmptyViewClickListenerInvoker {

			/// <summary>
			/// Forwards the click to the wrapped Java listener; the method id is resolved on the
			/// first call and reused by later calls on this invoker.
			/// </summary>
			public void OnEmptyViewClicked (global::Java.Util.Calendar p0)
			{
				if (id_onEmptyViewClicked_Ljava_util_Calendar_ == IntPtr.Zero)
					id_onEmptyViewClicked_Ljava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "onEmptyViewClicked", "(Ljava/util/Calendar;)V");
				JNIEnv.CallVoidMethod (Handle, id_onEmptyViewClicked_Ljava_util_Calendar_, new JValue (p0));
			}
		}

		internal partial class IEmptyViewLongPressListenerInvoker {

			/// <summary>
			/// Same pattern as OnEmptyViewClicked: the id is cached on first use, and the calendar
			/// is passed to the Java listener as an object reference.
			/// </summary>
			public void OnEmptyViewLongPress (global::Java.Util.Calendar p0)
			{
				if (id_onEmptyViewLongPress_Ljava_util_Calendar_ == IntPtr.Zero)
					id_onEmptyViewLongPress_Ljava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "onEmptyViewLongPress", "(Ljava/util/Calendar;)V");
				JNIEnv.CallVoidMethod (Handle, id_onEmptyViewLongPress_Ljava_util_Calendar_, new JValue (p0));
			}
		}

		internal partial class IEventClickListenerInvoker {

			/// <summary>
			/// Passes both the event and its RectF to Java as JNI object references, in that order.
			/// </summary>
			public void OnEventClick (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1)
			{
				if (id_onEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ == IntPtr.Zero)
					id_onEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ = JNIEnv.GetMethodID (class_ref, "onEventClick", "(Lcom/taltetix/weekview/WeekViewEvent;Landroid/graphics/RectF;)V");
				JNIEnv.CallVoidMethod (Handle, id_onEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_, new JValue (p0), new JValue (p1));
			}
		}

		internal partial class IEventLongPressListenerInvoker {

			/// <summary>
			/// Mirrors OnEventClick, calling onEventLongPress with the same two references.
			/// </summary>
			public void OnEventLongPress (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1)
			{
				if (id_onEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ == IntPtr.Zero)
					id_onEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_ = JNIEnv.GetMethodID (class_ref, "onEventLongPress", "(Lcom/taltetix/weekview/WeekViewEvent;Landroid/graphics/RectF;)V");
				JNIEnv.CallVoidMethod (Handle, id_onEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_, new JValue (p0), new JValue (p1));
			}
		}

		internal partial class IMonthChangeListenerInvoker {

			/// <summary>
			/// p0 and p1 go to Java as two ints in this order. The returned java.util.List is
			/// wrapped by JavaList.FromJniHandle as an IList of WeekViewEvent, which takes over the
			/// returned local reference.
			/// </summary>
			public global::System.Collections.Generic.IList<global::Com.Taltetix.Weekview.WeekViewEvent> OnMonthChange (int p0, int p1)
			{
				if (id_onMonthChange_II == IntPtr.Zero)
					id_onMonthChange_II = JNIEnv.GetMethodID (class_ref, "onMonthChange", "(II)Ljava/util/List;");
				return global::Android.Runtime.JavaList<global::Com.Taltetix.Weekview.WeekViewEvent>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_onMonthChange_II, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			}
		}

		internal partial class IScrollListenerInvoker {

			/// <summary>
			/// Sends both calendars to the Java listener in the order given, using an id cached on
			/// the first call.
			/// </summary>
			public void OnFirstVisibleDayChanged (global::Java.Util.Calendar p0, global::Java.Util.Calendar p1)
			{
				if (id_onFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_ == IntPtr.Zero)
					id_onFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "onFirstVisibleDayChanged", "(Ljava/util/Calendar;Ljava/util/Calendar;)V");
				JNIEnv.CallVoidMethod (Handle, id_onFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_, new JValue (p0), new JValue (p1));
			}
		}
	}
}
