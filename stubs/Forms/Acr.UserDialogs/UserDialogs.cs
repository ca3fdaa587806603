// Stand-in for Acr.UserDialogs (UserDialogs, IUserDialogs, PromptConfig, PromptResult): only the
// members the app calls. Dialogs are handed on to Xamarin.Forms' own page dialogs (DisplayAlert,
// DisplayPromptAsync) on the page on top; Loading shows nothing; ShowError/ShowSuccess print.
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
	public interface IUserDialogs
	{
		IDisposable Alert(string message, string title = null, string okText = null);
		Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
		Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null);
		IDisposable Loading(string title = null);
		void ShowError(string message, int timeoutMillis = 2000);
		void ShowSuccess(string message, int timeoutMillis = 2000);
	}

	public static class UserDialogs
	{
		public static IUserDialogs Instance { get; } = new UserDialogsImpl();

		// On Android the real Init takes the top Activity; here the dialogs go to the page on top.
		public static void Init(Func<object> topActivityFactory)
		{
		}
	}

	public class PromptConfig
	{
		public string Title { get; set; }
		public string Message { get; set; }
		public string Text { get; set; }
		public string OkText { get; set; } = "Ok";
		public string CancelText { get; set; } = "Cancel";
		public bool IsCancellable { get; set; } = true;
	}

	public class PromptResult
	{
		public PromptResult(bool ok, string text)
		{
			Ok = ok;
			Text = text;
		}

		public bool Ok { get; }
		public string Text { get; }
	}

	class UserDialogsImpl : IUserDialogs
	{
		sealed class Nothing : IDisposable
		{
			public void Dispose() { }
		}

		static Page TopPage()
		{
			var page = Application.Current.MainPage;
			var modals = page.Navigation.ModalStack;
			if (modals.Count > 0)
				page = modals[modals.Count - 1];
			while (page is IPageContainer<Page> container && container.CurrentPage != null)
				page = container.CurrentPage;
			return page;
		}

		/// <summary>
		/// Disposing the returned object does not close the alert, unlike Acr.UserDialogs, whose
		/// returned handle dismisses it.
		/// </summary>
		public IDisposable Alert(string message, string title = null, string okText = null)
		{
			_ = AlertAsync(message, title, okText);
			return new Nothing();
		}

		/// <summary>
		/// The cancel token is ignored here and in PromptAsync; Acr.UserDialogs closes the open
		/// dialog when the token is cancelled.
		/// </summary>
		public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
		{
			return TopPage().DisplayAlert(title, message, okText ?? "Ok");
		}

		public async Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null)
		{
			var text = await TopPage().DisplayPromptAsync(config.Title, config.Message, config.OkText,
				config.IsCancellable ? config.CancelText : null, initialValue: config.Text ?? "");
			return new PromptResult(text != null, text);
		}

		public IDisposable Loading(string title = null)
		{
			return new Nothing();
		}

		/// <summary>
		/// timeoutMillis is ignored here and in ShowSuccess; the library shows its toast for that
		/// long.
		/// </summary>
		public void ShowError(string message, int timeoutMillis = 2000)
		{
			Console.WriteLine("Error: " + message);
		}

		public void ShowSuccess(string message, int timeoutMillis = 2000)
		{
			Console.WriteLine("Success: " + message);
		}
	}
}
