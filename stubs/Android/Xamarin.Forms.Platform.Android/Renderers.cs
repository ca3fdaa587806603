// Stand-in for Xamarin.Forms.Platform.Android's renderer base classes (IVisualElementRenderer,
// Platform, FormsViewGroup, VisualElementRenderer<T>, ElementChangedEventArgs<T>, ViewRenderer,
// PageRenderer, TabbedRenderer, TableViewRenderer) and ColorExtensions. Nothing is drawn: a
// renderer given an element calls OnElementChanged, and the element counts as shown
// (IsPlatformEnabled), so its pending and later dialogs reach the person at the device.
using System;
using Android.Content;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
	public interface IVisualElementRenderer : IRegisterable, IDisposable
	{
		VisualElement Element { get; }

		void SetElement (VisualElement element);
	}

	public class Platform
	{
		// Creates the renderer registered for the element (through [ExportRenderer], walking up
		// its base types) and gives it the element.
		public static IVisualElementRenderer CreateRendererWithContext (VisualElement element, Context context)
		{
			// When no renderer is registered for the element, this returns null, whereas
			// Xamarin.Forms falls back to a default renderer.
			var renderer = Internals.Registrar.Registered.GetHandlerForObject<IVisualElementRenderer> (element, context);
			renderer?.SetElement (element);
			return renderer;
		}
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement NewElement { get; private set; }

		public TElement OldElement { get; private set; }
	}

	public class FormsViewGroup : global::Android.Views.ViewGroup
	{
		public FormsViewGroup (Context context) : base (context) { }
	}

	public abstract class VisualElementRenderer<TElement> : FormsViewGroup, IVisualElementRenderer where TElement : VisualElement
	{
		protected VisualElementRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use VisualElementRenderer(Context) instead.")]
		protected VisualElementRenderer () : this (Forms.Context) { }

		public TElement Element { get; private set; }

		VisualElement IVisualElementRenderer.Element => Element;

		void IVisualElementRenderer.SetElement (VisualElement element)
		{
			if (!(element is TElement))
				throw new ArgumentException ("element is not of type " + typeof (TElement), nameof (element));
			SetElement ((TElement) element);
		}

		/// <summary>
		/// Only swaps the element, calls OnElementChanged and flips IsPlatformEnabled; the
		/// Xamarin.Forms renderer also raises its ElementChanged event and builds renderers for the
		/// element's children.
		/// </summary>
		public void SetElement (TElement element)
		{
			TElement oldElement = Element;
			Element = element;
			OnElementChanged (new ElementChangedEventArgs<TElement> (oldElement, element));
			if (oldElement != null)
				oldElement.IsPlatformEnabled = false;
			if (element != null)
				element.IsPlatformEnabled = true;
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<TElement> e)
		{
		}
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
	{
		protected ViewRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
		protected ViewRenderer () { }

		public TNativeView Control { get; private set; }

		protected void SetNativeControl (TNativeView control)
		{
			Control = control;
		}
	}

	public abstract class ViewRenderer : ViewRenderer<View, AView>
	{
		protected ViewRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
		protected ViewRenderer () { }
	}

	public class PageRenderer : VisualElementRenderer<Page>
	{
		public PageRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use PageRenderer(Context) instead.")]
		public PageRenderer () { }
	}

	public class TabbedRenderer : VisualElementRenderer<TabbedPage>
	{
		public TabbedRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use TabbedRenderer(Context) instead.")]
		public TabbedRenderer () { }
	}

	public class TableViewRenderer : ViewRenderer<TableView, global::Android.Widget.ListView>
	{
		public TableViewRenderer (Context context) : base (context) { }

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use TableViewRenderer(Context) instead.")]
		public TableViewRenderer () { }

		protected override void OnElementChanged (ElementChangedEventArgs<TableView> e)
		{
			base.OnElementChanged (e);

			// Only an empty ListView is made; the Xamarin.Forms TableViewRenderer also gives it an
			// adapter that shows the table's sections and cells.
			if (e.NewElement != null && Control == null)
				SetNativeControl (new global::Android.Widget.ListView (Context));
		}
	}

	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid (this Color self)
		{
			return new global::Android.Graphics.Color ((int) (255 * self.R), (int) (255 * self.G), (int) (255 * self.B), (int) (255 * self.A));
		}
	}
}
