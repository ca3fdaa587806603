/*
 * A tappable row with a title, a text label and an optional accessory that does no picking itself.
 * A tap raises Selected with an empty string, and the owner then sets SelectedString and
 * SelectedValue.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Diagnostics.Contracts;

namespace SYSATIX.APP.ME
{
	public partial class CustomGenericPicker : ContentView
	{

		public event EventHandler<string> Selected;

		public CustomGenericPicker ()
		{
			InitializeComponent ();

			stackLayout.BackgroundColor = Device.OnPlatform<Color> (Color.White, Color.White, Color.White);

			stackLayout.GestureRecognizers.Add(new TapGestureRecognizer(obj =>
				{
					// With no handler attached, the tap does nothing.
					if(Selected != null)
					{
						Selected(this, "");
					}
				}));
			lblTitle.TextColor = Device.OnPlatform<Color> (Color.Black, Color.Black, Color.Black);

		}

		public string Title{
			set{
				lblTitle.Text = value;
			}
		}

		public string SelectedString{
			set{
				lblSelectedString.Text = value;
			}
		}

		/// <summary>
		/// Kept only for the owner; nothing here reads it.
		/// </summary>
		public Object SelectedValue{
			get;set;
		}

		public bool ShowAccessory{
			set{
				lblAccessory.IsVisible = value;
			}
		}

	}
}
